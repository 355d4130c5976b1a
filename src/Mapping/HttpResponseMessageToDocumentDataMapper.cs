/*
 * Turns an HTTP response into a DocumentDataModel. It reads either a JSON body or the raw file
 * content together with its name and media type.
 */
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Torrivo.Web.Shared.Models.Documents;
using Torrivo.Web.Shared.Services;

namespace Torrivo.Web.Shared.Mapping;

public class HttpResponseMessageToDocumentDataMapper
{
	public async Task<DocumentDataModel> Map(HttpResponseMessage response)
	{
		// When the auth-required header is present, the body is deserialized as a JSON
		// DocumentDataModel and none of the file fields below are read.
		if(response.Content.Headers?.Contains(DocumentResponseConstants.ResponseAuthRequiredHeaderName) ?? false)
		{
			return await JsonSerializer.DeserializeAsync<DocumentDataModel>(await response.Content.ReadAsStreamAsync());
		}

		string fileName = response.Content.Headers?.ContentDisposition?.FileName;
		// Strips surrounding quotes from the Content-Disposition file name. For example,
		// "\"report.pdf\"" becomes report.pdf, while an unquoted name is kept as is.
		if (fileName != null && fileName.StartsWith("\"") && fileName.EndsWith("\""))
		{
			fileName = fileName.Substring(1, fileName.Length - 2);
		}

		return new DocumentDataModel
			   {
				   FileName      = fileName,
				   MimeType      = response.Content.Headers?.ContentType?.MediaType,
				   ContentStream = await response.Content.ReadAsStreamAsync()
			   };
	}
}
