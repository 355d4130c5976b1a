/*
 * Supplies a logo's image source string, asynchronously.
 */
using System.Threading.Tasks;

namespace Torrivo.Web.Shared.Services;

public interface ILogoProvider
{
	Task<string> GetLogoSrc();
}
