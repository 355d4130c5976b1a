/*
 * Context that pairs an optional user model with an optional tenant model.
 */
using Torrivo.Web.Shared.Models.Tenants;

namespace Torrivo.Web.Shared.Models.Users;

public class UserContextModel
{
	public UserModel? User { get; set; }
	
	public TenantModel? Tenant { get; set; }
}
