// Stand-in for the outside Torrivo.DependencyInjection library: only the members Torrivo.Web.Shared calls.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Torrivo.DependencyInjection;

/// <summary>
/// A library's registrations, added to a caller's container.
/// </summary>
public interface IServiceRegistry
{
	void ConfigureContainer(IServiceCollection services, IConfiguration configuration);
}
