/*
 * Document payload holding a file name, a MIME type, a content stream and a direct download URL,
 * each optional.
 */
using System.ComponentModel.DataAnnotations;
using System.IO;

namespace Torrivo.Web.Shared.Models.Documents;

public class DocumentDataModel
{
	public string? FileName { get; set; }


	public string? MimeType { get; set; }


	public Stream? ContentStream { get; set; }
	
	public string? DirectDownloadUrl { get; set; }
}
