// Stand-in for the outside Torrivo.Mapping library: only the members Torrivo.Web.Shared calls.
using System;
using System.Threading.Tasks;
using Torrivo.DependencyInjection;

namespace Torrivo.Mapping;

/// <summary>
/// Maps one pair of types; registered for its pair with AddTorrivoMapper.
/// </summary>
public abstract class TorrivoMapper<TFrom, TTo>
{
	[Inject] public MappingContext _mappingContext { get; init; } = null!;

	public abstract Task<TTo> Map(TFrom from, TTo to, string contextPath = "");
}

/// <summary>
/// The general mapper: uses the mapper registered for a pair, else its mapping applier.
/// </summary>
public class TorrivoMapper
{
	[Inject] public IServiceProvider _serviceProvider { get; init; } = null!;

	[Inject] public MappingContext _mappingContext { get; init; } = null!;

	public async Task<TTo> Map<TFrom, TTo>(TFrom from, TTo to, string contextPath = "")
	{
		if (_serviceProvider.GetService(typeof(TorrivoMapper<TFrom, TTo>)) is TorrivoMapper<TFrom, TTo> mapper)
		{
			return await mapper.Map(from, to, contextPath);
		}

		// The last applier registered for the pair is the one resolved.
		if (_serviceProvider.GetService(typeof(MappingApplier<TFrom, TTo>)) is MappingApplier<TFrom, TTo> applier)
		{
			using (_mappingContext.WithContext<TFrom, TTo>(from, contextPath))
			{
				return await applier.ApplyMapping(from, to);
			}
		}

		throw new InvalidOperationException($"No mapper or mapping applier is registered to map {typeof(TFrom)} to {typeof(TTo)}.");
	}
}
