// Stand-in for the outside Torrivo.DependencyInjection library's assembly registry.
namespace Torrivo.DependencyInjection;

/// <summary>
/// Lists the assembly that holds this namespace.
/// </summary>
public class AssemblyRegistry : Torrivo.AssemblyProbing.BaseAssemblyRegistry
{
	protected override void BuildAssemblyList()
	{
		SetHostAssembly(typeof(AssemblyRegistry).Assembly);
	}
}
