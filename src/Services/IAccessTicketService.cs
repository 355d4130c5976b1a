/*
 * Produces an access ticket as a string, asynchronously.
 */
using System.Threading.Tasks;

namespace Torrivo.Web.Shared.Services;

public interface IAccessTicketService
{
	Task<string> GenerateAccessTicket();
}
