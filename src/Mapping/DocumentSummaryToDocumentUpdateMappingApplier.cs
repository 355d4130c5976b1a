/*
 * Maps a document summary onto an update model by copying only Id and NewModelId.
 */
using System.Threading.Tasks;
using Torrivo.Mapping;
using Torrivo.Web.Shared.Models.Documents;

namespace Torrivo.Web.Shared.Mapping;

public class DocumentSummaryToDocumentUpdateMappingApplier : MappingApplier<DocumentSummaryModel, DocumentUpdateModel>
{
	public override Task<DocumentUpdateModel> ApplyMapping(DocumentSummaryModel from, DocumentUpdateModel to)
	{
		// A null source is tolerated: Id becomes Guid.Empty and NewModelId becomes null.
		to.Id = from?.Id ?? System.Guid.Empty;
		to.NewModelId = from?.NewModelId;

		return Task.FromResult(to);
	}
}
