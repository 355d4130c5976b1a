using System;
using System.Threading.Tasks;
using Torrivo.Web.Shared.Models.Avatars;

namespace Torrivo.Web.Shared.Services;

/// <summary>
///     Provides an interface for gettng user avatars
/// </summary>
public interface IUserAvatarProvider
{
	/// <summary>
	/// Looks up the avatar by user id.
	/// </summary>
	Task<UserAvatarModel> GetUserAvatar(Guid userId);
}
