/*
 * Avatar display data: type, image URL, colour code, icon and summary characters. A wrapper also
 * reports whether a user lookup found a user, with that user's id and avatar.
 */
using System;
using Torrivo.Common.Avatars;
using Torrivo.Web.Shared.Models.Documents;

namespace Torrivo.Web.Shared.Models.Avatars;

public class AvatarModel 
{
	public virtual AvatarType Type { get; set; }
	public virtual string? ContentUrl { get; set; }
	public virtual string? ColourWebCode { get; set; }
	public virtual string? Icon { get; set; }
	public virtual string? SummaryCharacters { get; set; }
}

public class UserAvatarModel
{
	public bool UserFound { get; set; }
	public Guid? UserId { get; set; }
	/// <summary>
	/// The null! initializer only silences nullable warnings, so callers must assign an avatar.
	/// </summary>
	public AvatarModel Avatar { get; set; } = null!;

}
