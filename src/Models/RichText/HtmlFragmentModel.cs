/*
 * Retrieved rich text fragment, keyed by Id, with an HTML body string and optional attachment
 * document summaries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Torrivo.Web.Shared.Models.Documents;

namespace Torrivo.Web.Shared.Models.RichText;

public class HtmlFragmentModel: IEntityEditRetrieveModel, IEntityDisplayModel
{
	public Guid Id { get; set; }

	public string? Body { get; set; }

	public List<DocumentSummaryModel>? Attachments { get; set; }
}
