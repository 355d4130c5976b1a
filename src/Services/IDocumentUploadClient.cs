/*
 * Uploads a batch of document data models and returns a list of document summary models.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrivo.Web.Shared.Models.Documents;

namespace Torrivo.Web.Shared.Services;

public interface IDocumentUploadClient
{
	Task<List<DocumentSummaryModel>> UploadDocuments(IEnumerable<DocumentDataModel> documents);
}
