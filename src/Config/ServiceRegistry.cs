/*
 * Registers the shared web layer's services in a dependency injection container. It adds mapping
 * appliers and a mapper for document and address models, scoped open-generic services for list
 * order options and query-string serialization, localization, and a logo provider. The method only
 * adds registrations, so it has to run while the service collection is still being built, before
 * any of these services are resolved.
 */
using Torrivo.DependencyInjection;
using Torrivo.Mapping;
using Torrivo.Web.Shared.Mapping;
using Torrivo.Web.Shared.Models.Addresses;
using Torrivo.Web.Shared.Models.Documents;
using Torrivo.Web.Shared.Models.Mailer;
using Torrivo.Web.Shared.Models.Paging;
using Torrivo.Web.Shared.Models.RichText;
using Torrivo.Web.Shared.Models.Seeding;
using Torrivo.Web.Shared.Models.Tenants;
using Torrivo.Web.Shared.Models.Users;
using Torrivo.Web.Shared.Services;
using Torrivo.Web.Shared.Services.Crud;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;

namespace Torrivo.Web.Shared.Config;

public class ServiceRegistry : IServiceRegistry
{
	public void ConfigureContainer(IServiceCollection services, Microsoft.Extensions.Configuration.IConfiguration configuration)
	{
		// Mapping appliers
		services.AddTorrivoMapper<ImageSummaryModel, DocumentUpdateModel, ImageSummaryToDocumentUpdateModelMapper>();
		// The document summary applier copies only the id fields into a DocumentUpdateModel.
		services.AddMappingApplier<DocumentSummaryModel, DocumentUpdateModel, DocumentSummaryToDocumentUpdateMappingApplier>();
		services.AddMappingApplier<AddressModel, AddressUpdateModel, MappingApplier<AddressModel, AddressUpdateModel>>();
		services.AddMappingApplier<HtmlFragmentModel, HtmlFragmentUpdateModel, MappingApplier<HtmlFragmentModel, HtmlFragmentUpdateModel>>();
		// The same AddressModel to AddressUpdateModel pair is registered a second time here, this
		// time with the applier that copies each address field and turns the nested state and
		// country into ids.
		services.AddMappingApplier<AddressModel, AddressUpdateModel, AddressModelToUpdateModelMappingApplier>();

		// Ordering provider
		services.AddScoped(typeof(IListItemOrderOptionsProvider<>), typeof(ListItemOrderOptionsProvider<>));

		// Query string serializers
		services.AddScoped(typeof(Services.QueryString.IQueryStringSerializer<>), typeof(Services.QueryString.QueryStringSerializer<>));
		// The non-generic serializer serves callers that only know the item's Type at runtime.
		services.AddScoped<Services.QueryString.IQueryStringSerializer, Services.QueryString.QueryStringSerializer>();

		services.AddLocalization();

		// Logo provider
		services.AddScoped<ILogoProvider, LogoProvider>();
	}
}
