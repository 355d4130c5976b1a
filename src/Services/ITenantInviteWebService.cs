/*
 * Sends a tenant invitation described by a TenantInviteModel.
 */
using System.Threading.Tasks;
using Torrivo.Web.Shared.Models.Tenants;

namespace Torrivo.Web.Shared.Services;

public interface ITenantInviteWebService
{
	Task SendInvitation(TenantInviteModel invite);
}
