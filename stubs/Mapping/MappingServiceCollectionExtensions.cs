// Stand-in for the outside Torrivo.Mapping library: only the members Torrivo.Web.Shared calls.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Torrivo.Mapping;

public static class MappingServiceCollectionExtensions
{
	/// <summary>
	/// Registers <typeparamref name="TMapper" /> for its pair, and the general mapper and the
	/// mapping context once.
	/// </summary>
	public static IServiceCollection AddTorrivoMapper<TFrom, TTo, TMapper>(this IServiceCollection services)
		where TMapper : TorrivoMapper<TFrom, TTo>
	{
		services.AddScoped<TorrivoMapper<TFrom, TTo>, TMapper>();
		return services.AddGeneralMapper();
	}

	/// <summary>
	/// Registers <typeparamref name="TApplier" /> for its pair, and the general mapper and the
	/// mapping context once; the last applier registered for a pair is the one used.
	/// </summary>
	public static IServiceCollection AddMappingApplier<TFrom, TTo, TApplier>(this IServiceCollection services)
		where TApplier : MappingApplier<TFrom, TTo>
	{
		services.AddScoped<MappingApplier<TFrom, TTo>, TApplier>();
		return services.AddGeneralMapper();
	}

	private static IServiceCollection AddGeneralMapper(this IServiceCollection services)
	{
		services.TryAddScoped<TorrivoMapper>();
		services.TryAddScoped<MappingContext>();
		return services;
	}
}
