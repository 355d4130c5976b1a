/*
 * Full record of a logged email: id, creation time, model type name, address headers, subject and
 * reply-to, sender, the model data as a document, the HTML body and attachment summaries.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Torrivo.Web.Shared.Models.Documents;
using Torrivo.Web.Shared.Models.RichText;

namespace Torrivo.Web.Shared.Models.Mailer;

public class LoggedEmailModel: IEntityListModel
{
	
	public Guid Id { get; set; }

	public DateTime CreatedAt { get; set; }

	/// <summary>
	/// null! only silences nullable warnings, so the value must be assigned.
	/// </summary>
	public string ModelType { get; set;} = null!;

	public string? To { get; set; }

	public string? Cc { get; set; }

	public string? Bcc { get; set; }

	public string? Subject { get; set; }

	public string? ReplyTo { get; set; }

	public string? Sender { get; set; }

	public DocumentDataModel? ModelData { get; set; }
	
	public HtmlFragmentModel? Body { get; set; }

	public List<DocumentSummaryModel> Attachments { get; set; }
}
