using System;

namespace Torrivo.Web.Shared.Models.Tenants;

/// <summary>
/// An invitation to join a tenant.
/// </summary>
public class TenantInviteModel
{
	public Guid Id { get; set; }
}
