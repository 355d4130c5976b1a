/*
 * Tenant identity: Guid id, a name that must be set, and an optional host alias.
 */
using System;

namespace Torrivo.Web.Shared.Models.Tenants;

public class TenantModel
{
	public Guid Id { get; set; }

	public String Name { get; set; } = null!;

	public String? HostAlias { get; set; }
}
