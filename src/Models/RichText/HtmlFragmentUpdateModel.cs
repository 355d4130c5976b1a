/*
 * Update payload for an HTML fragment that refers to attachments through document update models
 * rather than summaries.
 */
using System;
using System.Collections.Generic;
using Torrivo.Web.Shared.Models.Documents;

namespace Torrivo.Web.Shared.Models.RichText;

public class HtmlFragmentUpdateModel: IEntityUpdateModel
{
	public Guid Id { get; set; }

	public string? Body { get; set; }

	public List<DocumentUpdateModel>? Attachments { get; set; }
}
