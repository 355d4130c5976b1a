using System;
using Microsoft.Extensions.DependencyInjection;
using Torrivo.DependencyInjection;
using Torrivo.Web.Shared.Config;

namespace Torrivo.Web.Shared.Tests;

/// <summary>
/// The container as a caller joins it: a host's logging, the shared services and the stand-in DI.
/// </summary>
internal static class TestContainer
{
	public static IServiceProvider Build(Action<IServiceCollection>? addCallerServices = null)
	{
		ServiceCollection services = new();
		services.AddLogging();
		new ServiceRegistry().ConfigureContainer(services, null!);
		addCallerServices?.Invoke(services);
		return new InjectingServiceProvider(services);
	}
}
