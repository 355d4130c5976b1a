/*
 * Checks the shared mapping registrations through the general mapper of a TestContainer: address,
 * document, image and rich-text models mapped to their update forms, a caller-registered
 * summary-to-Guid mapper, and an HTTP response turned into document data. Each test passes a fresh
 * target and asserts on the returned object. The summary test builds its own container with the
 * extra registration, because the general mapper only finds pair mappers in the container that
 * injected it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Torrivo.Mapping;
using Torrivo.Web.Shared.Mapping;
using Torrivo.Web.Shared.Models.Addresses;
using Torrivo.Web.Shared.Models.Documents;
using Torrivo.Web.Shared.Models.RichText;
using Torrivo.Web.Shared.Models.Tags;
using Xunit;

namespace Torrivo.Web.Shared.Tests;

public class MappingTests
{
	/// <summary>
	/// xUnit creates a new instance of the class for each test, so every test gets its own
	/// container and mapper.
	/// </summary>
	private readonly TorrivoMapper _mapper = TestContainer.Build().GetRequiredService<TorrivoMapper>();

	[Fact]
	public async Task Address_UsesTheAddressApplierRegisteredLast_MissingCountryGivesEmptyId()
	{
		AddressModel address = new()
		                       {
			                       Address1 = "1 Main St", Address2 = "Unit 2", City = "Springfield", Suburb = "East",
			                       PostCode = "1234", StateName = "North", State = new StateModel { Id = Guid.NewGuid() }
		                       };

		// Microsoft's container returns the last registration of a service type, so this runs
		// whichever address applier was added last.
		AddressUpdateModel update = await _mapper.Map(address, new AddressUpdateModel());

		Assert.Equal(("1 Main St", "Unit 2", "Springfield", "East", "1234", "North"),
		             (update.Address1, update.Address2, update.City, update.Suburb, update.PostCode, update.StateName));
		Assert.Equal(address.State.Id, update.StateId);
		// The source has no Country, yet the expected CountryId is Guid.Empty rather than null.
		Assert.Equal(Guid.Empty, update.CountryId);
	}

	[Fact]
	public async Task DocumentSummary_CopiesIdAndNewModelId()
	{
		DocumentSummaryModel summary = new() { Id = Guid.NewGuid(), NewModelId = Guid.NewGuid() };

		DocumentUpdateModel update = await _mapper.Map(summary, new DocumentUpdateModel());

		Assert.Equal((summary.Id, summary.NewModelId), (update.Id, update.NewModelId));
	}

	[Fact]
	public async Task ImageSummary_HandsItsDocumentSummaryOn()
	{
		DocumentSummaryModel summary = new() { Id = Guid.NewGuid(), NewModelId = Guid.NewGuid() };

		DocumentUpdateModel update = await _mapper.Map(new ImageSummaryModel { DocumentSummary = summary }, new DocumentUpdateModel());

		Assert.Equal((summary.Id, summary.NewModelId), (update.Id, update.NewModelId));
	}

	[Fact]
	public async Task NullDocumentAndNullImageSummaries_GiveEmptyIdAndNoNewModelId()
	{
		// The targets start with values set, so the assertions show that a null source resets Id
		// and NewModelId. The plain MappingApplier would instead return the target as it was.
		DocumentUpdateModel fromDocument = await _mapper.Map((DocumentSummaryModel?)null, new DocumentUpdateModel { NewModelId = Guid.NewGuid() });
		DocumentUpdateModel fromImage = await _mapper.Map((ImageSummaryModel?)null, new DocumentUpdateModel { Id = Guid.NewGuid() });

		Assert.Equal((Guid.Empty, (Guid?)null), (fromDocument.Id, fromDocument.NewModelId));
		Assert.Equal((Guid.Empty, (Guid?)null), (fromImage.Id, fromImage.NewModelId));
	}

	[Fact]
	public async Task RichText_CopiesIdAndBody_AndCarriesEveryAttachmentThroughTheDocumentApplier()
	{
		// The second attachment has no NewModelId; the comparison below is by sequence, so the
		// mapped list must keep both attachments in their order.
		List<DocumentSummaryModel> attachments = new()
		                                         {
			                                         new() { Id = Guid.NewGuid(), NewModelId = Guid.NewGuid(), ContentUrl = "/a" },
			                                         new() { Id = Guid.NewGuid() }
		                                         };
		HtmlFragmentModel fragment = new() { Id = Guid.NewGuid(), Body = "<p>Hi</p>", Attachments = attachments };

		HtmlFragmentUpdateModel update = await _mapper.Map(fragment, new HtmlFragmentUpdateModel());

		Assert.Equal((fragment.Id, fragment.Body), (update.Id, update.Body));
		Assert.Equal(attachments.Select(a => (a.Id, a.NewModelId)), update.Attachments!.Select(a => (a.Id, a.NewModelId)));
	}

	[Fact]
	public async Task SummaryToGuid_GivesTheSummaryIdOrEmpty_AndLeavesTheMappingContext()
	{
		// The callback adds the caller's pair mapper to this container only.
		IServiceProvider container = TestContainer.Build(services =>
			services.AddTorrivoMapper<TagSummaryModel, Guid, SummaryModelToGuidMapper<TagSummaryModel>>());
		TorrivoMapper mapper = container.GetRequiredService<TorrivoMapper>();
		TagSummaryModel tag = new() { Id = Guid.NewGuid() };

		Assert.Equal(tag.Id, await mapper.Map(tag, Guid.Empty));
		// A null summary gives Guid.Empty even though the target passed in is a new non-empty
		// Guid.
		Assert.Equal(Guid.Empty, await mapper.Map((TagSummaryModel?)null, Guid.NewGuid()));
		// This MappingContext comes from the same container as the mapper, so a null Current shows
		// that no context entered during the two calls was left open.
		Assert.Null(container.GetRequiredService<MappingContext>().Current);
	}

	[Theory]
	[InlineData("\"report.pdf\"")]
	[InlineData("report.pdf")]
	public async Task HttpResponse_FileBody_GivesNameWithoutQuotesMimeTypeAndStream(string fileName)
	{
		HttpResponseMessage response = new() { Content = new ByteArrayContent(new byte[] { 1, 2, 3 }) };
		response.Content.Headers.ContentType = new MediaTypeHeaderValue("application/pdf");
		// Both the quoted and the bare file name must come out as report.pdf.
		response.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment") { FileName = fileName };

		DocumentDataModel document = await new HttpResponseMessageToDocumentDataMapper().Map(response);

		Assert.Equal(("report.pdf", "application/pdf"), (document.FileName, document.MimeType));
		MemoryStream content = new();
		// The content stream is copied out to check that the body bytes pass through unchanged.
		await document.ContentStream!.CopyToAsync(content);
		Assert.Equal(new byte[] { 1, 2, 3 }, content.ToArray());
	}

	[Fact]
	public async Task HttpResponse_AuthRequiredHeader_ReadsTheDocumentFromJson()
	{
		HttpResponseMessage response = new() { Content = new StringContent("{\"FileName\":\"a.pdf\",\"DirectDownloadUrl\":\"/d/a\"}") };
		// With the doc-auth-required header set, the name comes from the JSON body rather than
		// from Content-Disposition, and no content stream is given.
		response.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment") { FileName = "other.pdf" };
		response.Content.Headers.Add("doc-auth-required", "true");

		DocumentDataModel document = await new HttpResponseMessageToDocumentDataMapper().Map(response);

		Assert.Equal(("a.pdf", "/d/a", (Stream?)null), (document.FileName, document.DirectDownloadUrl, document.ContentStream));
	}
}
