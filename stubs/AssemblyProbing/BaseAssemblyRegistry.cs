// Stand-in for the outside Torrivo.AssemblyProbing library: only the members Torrivo.Web.Shared calls.
using System.Collections.Generic;
using System.Reflection;

namespace Torrivo.AssemblyProbing;

/// <summary>
/// A list of assemblies, each once, built on first read: those of other registries, then the host
/// assembly last.
/// </summary>
public abstract class BaseAssemblyRegistry
{
	private List<Assembly>? _assemblies;
	private Assembly? _hostAssembly;

	public IReadOnlyList<Assembly> Assemblies
	{
		get
		{
			if (_assemblies == null)
			{
				_assemblies = new List<Assembly>();
				BuildAssemblyList();
				if (_hostAssembly != null)
				{
					_assemblies.Remove(_hostAssembly);
					_assemblies.Add(_hostAssembly);
				}
			}

			return _assemblies;
		}
	}

	protected abstract void BuildAssemblyList();

	/// <summary>
	/// Adds the assemblies of <typeparamref name="TRegistry" /> that are not listed yet.
	/// </summary>
	protected void AddUniqueFrom<TRegistry>() where TRegistry : BaseAssemblyRegistry, new()
	{
		foreach (Assembly assembly in new TRegistry().Assemblies)
		{
			if (!_assemblies!.Contains(assembly))
				_assemblies.Add(assembly);
		}
	}

	protected void SetHostAssembly(Assembly assembly)
	{
		_hostAssembly = assembly;
	}
}
