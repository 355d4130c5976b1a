/*
 * Avatar model for editing, keyed by Id, whose image URL comes from the attached document summary.
 */
using System;
using Torrivo.Common.Avatars;
using Torrivo.Web.Shared.Models.Documents;

namespace Torrivo.Web.Shared.Models.Avatars;

public class AvatarEditRetrieveModel : AvatarModel, IEntityEditRetrieveModel
{
	public virtual Guid Id { get; set; }
	public virtual DocumentSummaryModel? Document { get; set; }
	/// <summary>
	/// The getter reads from Document, so ContentUrl is null whenever Document is null.
	/// </summary>
	public override string? ContentUrl
	{
		get => Document?.ContentUrl;
	}
}
