/*
 * Supplies the UserContextModel, asynchronously.
 */
using System.Threading.Tasks;
using Torrivo.Web.Shared.Models.Users;

namespace Torrivo.Web.Shared.Services;

public interface IUserContextModelProvider
{
	Task<UserContextModel> GetUserContext();
}
