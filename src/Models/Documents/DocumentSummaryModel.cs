using System;

namespace Torrivo.Web.Shared.Models.Documents;

public class DocumentSummaryModel : IEntitySummaryModel
{
	public Guid Id { get; set; }

	/// <summary>
	/// The id of a newly uploaded document that replaces this one.
	/// </summary>
	public Guid? NewModelId { get; set; }

	public string? ContentUrl { get; set; }
}
