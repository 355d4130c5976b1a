/*
 * Supplies a list of ActiveUserTenant entries, asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrivo.Common.Security;

namespace Torrivo.Web.Shared.Services;

public interface IActiveTenantsProvider
{
	Task<List<ActiveUserTenant>> ListActiveTenants();
}
