// Stand-in for the outside Torrivo.AssemblyProbing library: only the members Torrivo.Web.Shared calls.
using System.Collections.Generic;
using System.Reflection;

namespace Torrivo.AssemblyProbing;

/// <summary>
/// Records the assemblies reported as probed when they load.
/// </summary>
public static class AssemblyProvider
{
	private static readonly List<Assembly> _probedAssemblies = new();

	public static IReadOnlyList<Assembly> ProbedAssemblies
	{
		get
		{
			lock (_probedAssemblies)
				return _probedAssemblies.ToArray();
		}
	}

	public static void OnTorrivoProbedAssemblyLoaded(Assembly assembly)
	{
		lock (_probedAssemblies)
		{
			if (!_probedAssemblies.Contains(assembly))
				_probedAssemblies.Add(assembly);
		}
	}
}
