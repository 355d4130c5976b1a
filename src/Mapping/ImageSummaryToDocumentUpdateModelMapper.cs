using System.Threading.Tasks;
using Torrivo.DependencyInjection;
using Torrivo.Mapping;
using Torrivo.Web.Shared.Models.Documents;

namespace Torrivo.Web.Shared.Mapping;

public class ImageSummaryToDocumentUpdateModelMapper : TorrivoMapper<ImageSummaryModel, DocumentUpdateModel>
{
	/// <summary>
	/// Delegates to the general mapper so the registered document summary mapping does the real
	/// work.
	/// </summary>
	[Inject] public TorrivoMapper _mapper { get; init; }

	/// <summary>
	/// Maps the <see cref="ImageSummaryModel.DocumentSummary"/> to a <see cref="DocumentUpdateModel" />
	/// </summary>
	/// <param name="from"></param>
	/// <param name="to"></param>
	/// <param name="contextPath"></param>
	/// <returns></returns>
	public override Task<DocumentUpdateModel> Map(ImageSummaryModel from, DocumentUpdateModel to, string contextPath = "")
	{
		// Passes the nested document summary, which may be null when the image or its summary is
		// absent, and keeps the context path for nested mapping.
		return _mapper.Map(from?.DocumentSummary, to, contextPath);
	}
}
