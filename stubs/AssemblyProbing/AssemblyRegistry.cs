// Stand-in for the outside Torrivo.AssemblyProbing library's assembly registry.
namespace Torrivo.AssemblyProbing;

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
