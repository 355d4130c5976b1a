using System.Threading.Tasks;
using Torrivo.DependencyInjection;

namespace Torrivo.Web.Shared.Services;

public class LogoProvider: ILogoProvider
{

	/// <summary>
	/// Always returns the same fixed path, already completed.
	/// </summary>
	public Task<string> GetLogoSrc()
	{
		return Task.FromResult("/images/logo.png");
	}
}
