/*
 * Tests for the shared web library's services and models, most run against the container from
 * TestContainer.Build, which adds logging, applies ServiceRegistry and wraps the collection in an
 * InjectingServiceProvider. Each test builds its own container, so no state passes between them.
 * They check which implementation each shared interface resolves to, the logo path, the generated
 * sort options, attribute inheritance, small model rules and the order in which AssemblyRegistry
 * lists assemblies.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Torrivo.AssemblyProbing;
using Torrivo.Mapping;
using Torrivo.Web.Shared.Config;
using Torrivo.Web.Shared.Mapping;
using Torrivo.Web.Shared.Mapping.Attributes;
using Torrivo.Web.Shared.Models;
using Torrivo.Web.Shared.Models.Documents;
using Torrivo.Web.Shared.Models.Filtering;
using Torrivo.Web.Shared.Models.Ordering;
using Torrivo.Web.Shared.Services;
using Torrivo.Web.Shared.Services.QueryString;
using Xunit;

namespace Torrivo.Web.Shared.Tests;

public class ServiceTests
{
	/// <summary>
	/// Has one property each of string, int, DateTime, nullable DateTime and Guid, so the
	/// sort-options test can show that only the first three kinds produce options.
	/// </summary>
	private class SortItem
	{
		public string? Name { get; set; }
		public int ItemCount { get; set; }
		public DateTime SentAt { get; set; }
		public DateTime? SeenAt { get; set; }
		public Guid Id { get; set; }
	}

	[ContentUrlAnchor]
	private class Anchored { }

	/// <summary>
	/// Carries no attribute of its own; the test at 81 expects IsOnType to still return true, so an
	/// inherited ContentUrlAnchor counts.
	/// </summary>
	private class DerivedAnchored : Anchored { }

	[Fact]
	public void Registry_ResolvesEachSharedServiceWithItsInjectedProperties()
	{
		IServiceProvider container = TestContainer.Build();

		Assert.IsType<LogoProvider>(container.GetService<ILogoProvider>());
		Assert.IsType<ListItemOrderOptionsProvider<SortItem>>(container.GetService<IListItemOrderOptionsProvider<SortItem>>());
		Assert.IsType<QueryStringSerializer<SortItem>>(container.GetService<IQueryStringSerializer<SortItem>>());
		Assert.IsType<QueryStringSerializer>(container.GetService<IQueryStringSerializer>());
		// The expected value equals the key, so the registered localizer is expected to return
		// "Title" unchanged.
		Assert.Equal("Title", container.GetRequiredService<IStringLocalizer<SortItem>>()["Title"].Value);
		Assert.IsType<TorrivoMapper>(container.GetService<TorrivoMapper>());
		var imageMapper = Assert.IsType<ImageSummaryToDocumentUpdateModelMapper>(container.GetService<TorrivoMapper<ImageSummaryModel, DocumentUpdateModel>>());
		// Checks that the provider filled the mapper's internal _mapper field, not just that it
		// created the object.
		Assert.NotNull(imageMapper._mapper);
	}

	[Fact]
	public async Task Logo_IsTheFixedImagePath()
	{
		Assert.Equal("/images/logo.png", await TestContainer.Build().GetRequiredService<ILogoProvider>().GetLogoSrc());
	}

	[Fact]
	public void SortOptions_TwoForEachStringNumberAndDateTime_NoneForOtherTypes()
	{
		var options = TestContainer.Build().GetRequiredService<IListItemOrderOptionsProvider<SortItem>>().OrderFieldOptions();

		// Text, numbers and dates each give two options, and the text or date option comes first
		// ascending while the number option comes first descending; "ItemCount" becomes "Item
		// Count". Direction!.Value expects every option to have a direction.
		Assert.Equal(new[]
		             {
			             ("Name", "Name (A-Z)", ListSortDirection.Ascending),
			             ("Name", "Name (Z-A)", ListSortDirection.Descending),
			             ("ItemCount", "Item Count (Most to Least)", ListSortDirection.Descending),
			             ("ItemCount", "Item Count (Least to Most)", ListSortDirection.Ascending),
			             ("SentAt", "Sent At (Oldest to Newest)", ListSortDirection.Ascending),
			             ("SentAt", "Sent At (Newest to Oldest)", ListSortDirection.Descending)
		             },
		             options.Select(o => (o.FieldName, o.DisplayName, o.Direction!.Value)));
	}

	[Fact]
	public void ContentUrlAnchor_IsOnFlaggedAndInheritingTypesOnly()
	{
		Assert.True(ContentUrlAnchorAttribute.IsOnType(typeof(Anchored)));
		Assert.True(ContentUrlAnchorAttribute.IsOnType(typeof(DerivedAnchored)));
		Assert.False(ContentUrlAnchorAttribute.IsOnType(typeof(SortItem)));
	}

	[Fact]
	public void ModelRules_FollowTheirCode()
	{
		// A null range and a range with only To = 0 both count as single values.
		Assert.True(((RangeModel<int>?)null).IsSingleValue());
		Assert.True(new RangeModel<int> { To = 0 }.IsSingleValue());
		Assert.False(new RangeModel<int> { From = 1, To = 2 }.IsSingleValue());

		// With no display name given, DisplayName falls back to the field name and Direction stays
		// null.
		OrderInfoFieldModel unnamed = new OrderInfoModel("SentAt", null).Fields.Single();
		Assert.Equal(("SentAt", "SentAt", (ListSortDirection?)null), (unnamed.FieldName, unnamed.DisplayName, unnamed.Direction));
		Assert.Equal("Sent", new OrderInfoModel("SentAt", displayName: "Sent").Fields.Single().DisplayName);

		// An item built without arguments reports itself as deleted.
		Assert.True(new EntityListItem<SortItem>().IsDeleted);
		Assert.False(new EntityListItem<SortItem>(new SortItem(), false).IsDeleted);
	}

	[Fact]
	public void AssemblyRegistry_ListsEachDependencyOnceAndThisLibraryLast_WhichWasProbedOnLoad()
	{
		var assemblies = new AssemblyRegistry().Assemblies;
		var library = typeof(ServiceRegistry).Assembly;

		// The comparison uses order, so the mapping assembly must come first and this library
		// last, each listed once.
		Assert.Equal(new[] { typeof(TorrivoMapper).Assembly, library }, assemblies);
		Assert.Contains(library, AssemblyProvider.ProbedAssemblies);
	}
}
