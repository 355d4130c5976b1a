/*
 * Runs the shared library from a caller's side and prints each result: several models mapped to
 * their update forms, an HTTP response turned into document data, sort options listed, a filter
 * round-tripped through the query-string serializers, and a few model rules checked. Every mapping
 * goes through the one general TorrivoMapper. It asks the container for a mapper of the exact pair
 * first, then for a mapping applier, and throws if neither is registered, so all registrations
 * come before the container is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Torrivo.AssemblyProbing;
using Torrivo.DependencyInjection;
using Torrivo.Mapping;
using Torrivo.Web.Shared.Config;
using Torrivo.Web.Shared.Mapping;
using Torrivo.Web.Shared.Mapping.Attributes;
using Torrivo.Web.Shared.Models;
using Torrivo.Web.Shared.Models.Addresses;
using Torrivo.Web.Shared.Models.Documents;
using Torrivo.Web.Shared.Models.Filtering;
using Torrivo.Web.Shared.Models.Mailer;
using Torrivo.Web.Shared.Models.Ordering;
using Torrivo.Web.Shared.Models.RichText;
using Torrivo.Web.Shared.Models.Tags;
using Torrivo.Web.Shared.Services;
using Torrivo.Web.Shared.Services.QueryString;

// A caller's container: a host's logging, the shared services, and one mapper of the caller's own.
ServiceCollection services = new();
services.AddLogging();
new ServiceRegistry().ConfigureContainer(services, new ConfigurationBuilder().Build());
// The general mapper prefers a pair mapper over any applier, so the tag-to-Guid call below goes
// through this one; MappingTests expects it to return the summary's Id, or Guid.Empty for a null
// summary.
services.AddTorrivoMapper<TagSummaryModel, Guid, SummaryModelToGuidMapper<TagSummaryModel>>();
// InjectingServiceProvider fills each [Inject] property of what it hands out, which gives the
// general mapper this container to look pair mappers up in; a plain built provider would leave
// those properties null.
IServiceProvider container = new InjectingServiceProvider(services);
TorrivoMapper mapper = container.GetRequiredService<TorrivoMapper>();

Console.WriteLine($"localizer: {container.GetRequiredService<IStringLocalizer<EmailFilter>>()["Keywords"]}");
Console.WriteLine($"logo: {await container.GetRequiredService<ILogoProvider>().GetLogoSrc()}");

// Country stays null and State has only an Id; MappingTests expects StateId to be that Id and
// CountryId to be Guid.Empty, not null.
AddressModel address = new() { Address1 = "1 Main St", City = "Springfield", StateName = "North", State = new StateModel { Id = Guid.NewGuid() } };
AddressUpdateModel addressUpdate = await mapper.Map(address, new AddressUpdateModel());
Console.WriteLine($"address: {addressUpdate.Address1}, {addressUpdate.City}, {addressUpdate.StateName}, state {addressUpdate.StateId}, country {addressUpdate.CountryId}");

DocumentSummaryModel document = new() { Id = Guid.NewGuid(), NewModelId = Guid.NewGuid() };
DocumentUpdateModel documentUpdate = await mapper.Map(document, new DocumentUpdateModel());
Console.WriteLine($"document: {documentUpdate.Id} new {documentUpdate.NewModelId}");

// The image summary only wraps the document summary, so its ids print the same as the document's
// above.
DocumentUpdateModel imageUpdate = await mapper.Map(new ImageSummaryModel { DocumentSummary = document }, new DocumentUpdateModel());
Console.WriteLine($"image: {imageUpdate.Id} new {imageUpdate.NewModelId}");

// Each attachment is mapped as a document, so Attachments[0].Id is document.Id.
HtmlFragmentModel fragment = new() { Id = Guid.NewGuid(), Body = "<p>Hi</p>", Attachments = new() { document } };
HtmlFragmentUpdateModel fragmentUpdate = await mapper.Map(fragment, new HtmlFragmentUpdateModel());
Console.WriteLine($"rich text: {fragmentUpdate.Body}, attachment {fragmentUpdate.Attachments![0].Id}");

TagSummaryModel tag = new() { Id = Guid.NewGuid(), Name = "urgent" };
Console.WriteLine($"summary id: {await mapper.Map(tag, Guid.Empty)} (tag {tag.Id})");

HttpResponseMessage response = new() { Content = new StringContent("file body") };
// The quotes are part of the header value; MappingTests expects the mapper to strip them.
response.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment") { FileName = "\"report.txt\"" };
DocumentDataModel download = await new HttpResponseMessageToDocumentDataMapper().Map(response);
Console.WriteLine($"download: {download.FileName}, {download.MimeType}, \"{new StreamReader(download.ContentStream!).ReadToEnd()}\"");

List<OrderInfoFieldModel> options = container.GetRequiredService<IListItemOrderOptionsProvider<LoggedEmailSummaryModel>>().OrderFieldOptions();
Console.WriteLine($"sort options: {string.Join("; ", options.Select(o => o.DisplayName))}");

// The keyword's ampersand is written as %26, and a time without seconds takes the short
// 2024-01-05T14%3A30 form, as the query-string tests check.
EmailFilter filter = new() { Keywords = "a&b", Sent = new RangeModel<DateTime> { From = new DateTime(2024, 1, 5, 14, 30, 0) }, Tags = new() { tag } };
string query = container.GetRequiredService<IQueryStringSerializer<EmailFilter>>().Serialize(filter, "filter");
Console.WriteLine($"query string: {query}");

EmailFilter parsed = container.GetRequiredService<IQueryStringSerializer<EmailFilter>>().Deserialize(query, "filter");
Console.WriteLine($"parsed: {parsed.Keywords}, {parsed.Sent!.From:s}, tag {parsed.Tags[0].Name}");

// It picks the typed serializer by the item's runtime type, which is why Deserialize takes the
// type.
IQueryStringSerializer untyped = container.GetRequiredService<IQueryStringSerializer>();
Console.WriteLine($"untyped: {untyped.Serialize(tag)} back to {((TagSummaryModel)untyped.Deserialize(untyped.Serialize(tag), typeof(TagSummaryModel))).Name}");

Console.WriteLine($"index page: {ContentUrlAnchorAttribute.IsOnType(typeof(FlaggedSummary))}, {ContentUrlAnchorAttribute.IsOnType(typeof(EmailFilter))}");

Console.WriteLine($"rules: single value {new RangeModel<int> { From = 3, To = 3 }.IsSingleValue()}, order {new OrderInfoModel("SentAt", ListSortDirection.Descending).Fields[0].DisplayName}, deleted {new EntityListItem<TagSummaryModel>().IsDeleted}");

// ProbedAssemblies is a copy, taken under a lock, of the assemblies recorded so far through
// OnTorrivoProbedAssemblyLoaded, each one once.
Console.WriteLine($"assemblies: {string.Join(", ", new Torrivo.Web.Shared.AssemblyRegistry().Assemblies.Select(a => a.GetName().Name))}; probed: {string.Join(", ", AssemblyProvider.ProbedAssemblies.Select(a => a.GetName().Name))}");

/// <summary>
/// A caller's filter, with a nested range and a list of objects.
/// </summary>
public class EmailFilter : KeywordsFilterModel
{
	/// <summary>
	/// A range with only From set writes just a Sent.From key, since null values are left out.
	/// </summary>
	public RangeModel<DateTime>? Sent { get; set; }

	public List<TagSummaryModel> Tags { get; set; } = new();
}

/// <summary>
/// A caller's summary type that has an index page.
/// </summary>
[ContentUrlAnchor]
public class FlaggedSummary
{
}
