using System;

namespace Torrivo.Web.Shared.Models.Users;

/// <summary>
/// A user listed with a role.
/// </summary>
public class UserInfoModel
{
	public Guid Id { get; set; }
}
