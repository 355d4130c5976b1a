using System;

namespace Torrivo.Web.Shared.Models.Users;

/// <summary>
/// The signed-in user of a <see cref="UserContextModel" />.
/// </summary>
public class UserModel
{
	public Guid Id { get; set; }
}
