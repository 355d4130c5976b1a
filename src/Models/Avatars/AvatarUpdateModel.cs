/*
 * Update payload for an avatar, keyed by Id. It holds the chosen avatar type, an optional document
 * reference, colour code, icon and summary characters.
 */
using System;
using Torrivo.Common.Avatars;
using Torrivo.Web.Shared.Models.Documents;

namespace Torrivo.Web.Shared.Models.Avatars;

public class AvatarUpdateModel : IEntityUpdateModel
{
	public virtual Guid Id { get; set; }
	public virtual AvatarType AvatarType { get; set; }
	public virtual DocumentUpdateModel? Document { get; set; }
	public virtual string? ColourWebCode { get; set; }
	public virtual string? Icon { get; set; }
	public virtual string? SummaryCharacters { get; set; }
}
