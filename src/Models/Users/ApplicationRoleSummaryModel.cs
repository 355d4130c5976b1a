/*
 * Role row for lists and summaries that holds just the id and name.
 */
using System;

namespace Torrivo.Web.Shared.Models.Users;

public class ApplicationRoleSummaryModel: IEntityListModel, IEntitySummaryModel
{
	public Guid Id { get; set; }

	public string Name { get; set; } = null!;
}
