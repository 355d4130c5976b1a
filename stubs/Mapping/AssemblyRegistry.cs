// Stand-in for the outside Torrivo.Mapping library's assembly registry.
namespace Torrivo.Mapping;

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
