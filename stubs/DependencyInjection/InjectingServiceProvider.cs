// Stand-in for the outside Torrivo.DependencyInjection library: the container entry point over
// Microsoft's ServiceCollection, which does all the rest.
using System;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;

namespace Torrivo.DependencyInjection;

/// <summary>
/// The container, built over a caller's service collection: it hands out the services of a
/// Microsoft container, setting each [Inject] property first; an <see cref="IServiceProvider" />
/// property gets this container, any other a service from it.
/// </summary>
public class InjectingServiceProvider : IServiceProvider
{
	private readonly IServiceProvider _inner;

	public InjectingServiceProvider(IServiceCollection services)
	{
		_inner = services.BuildServiceProvider();
	}

	public object? GetService(Type serviceType)
	{
		object? service = _inner.GetService(serviceType);
		if (service == null)
			return null;

		foreach (PropertyInfo property in service.GetType().GetProperties())
		{
			if (property.CanWrite && property.IsDefined(typeof(InjectAttribute), true))
			{
				property.SetValue(service, property.PropertyType == typeof(IServiceProvider) ? this : GetService(property.PropertyType));
			}
		}

		return service;
	}
}
