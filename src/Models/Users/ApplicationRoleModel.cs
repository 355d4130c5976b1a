/*
 * Role models. The display form lists full user info for each member, while the update form lists
 * only member Guids.
 */
using System;
using System.Collections.Generic;

namespace Torrivo.Web.Shared.Models.Users;

public class ApplicationRoleDisplayModel: IEntityDisplayModel, IEntityEditRetrieveModel
{
	public Guid Id { get; set; }

	public string Name { get; set; } = null!;
	
	public List<UserInfoModel> Users { get; set; } = new();
}

public class ApplicationRoleUpdateModel: IEntityUpdateModel
{
	public Guid Id { get; set; }

	public string Name { get; set; } = null!;

	/// <summary>
	/// Starts as an empty list, so it is not null unless a caller sets it to null.
	/// </summary>
	public List<Guid> Users { get; set; } = new();
}
