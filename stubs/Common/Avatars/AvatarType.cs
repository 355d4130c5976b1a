// Stand-in for the outside Torrivo.Common.Avatars library: only the types Torrivo.Web.Shared names.
namespace Torrivo.Common.Avatars;

/// <summary>
/// Which field of an avatar model shows the avatar.
/// </summary>
public enum AvatarType
{
	Image,
	Icon,
	SummaryCharacters
}
