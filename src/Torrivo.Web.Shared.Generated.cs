/*
 * Builds the probing assembly list for this assembly. BuildAssemblyList calls AddUniqueFrom with
 * the registry types of five other assemblies, each behind a virtual switch that defaults to true,
 * and then sets this assembly as the host. AssemblyRegistry is the concrete registry. A module
 * initializer tells AssemblyProvider about this assembly as soon as its module is initialised,
 * before other code in it runs.
 */
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Web;
using System.Net.Http;
using System.Net.Http.Json;
using Torrivo.AssemblyProbing;
using Torrivo.Utilities;
using Torrivo.DependencyInjection;
using Torrivo.Mapping;
using System.ComponentModel.DataAnnotations;
using Torrivo.Common.Security;
using Torrivo.Web.Shared.Models.Avatars;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;


namespace Torrivo.Web.Shared
{
    public abstract class BaseGeneratedAssemblyRegistry : Torrivo.AssemblyProbing.BaseAssemblyRegistry
	{
        protected override void BuildAssemblyList()
        {

				// A subclass that overrides a ShouldAdd method to return false leaves that
				// assembly's registry out. The host assembly is set either way.
				if (ShouldAddTorrivoAssemblyProbingAssembly())
					AddUniqueFrom<Torrivo.AssemblyProbing.AssemblyRegistry>();
				if (ShouldAddTorrivoCommonAvatarsAssembly())
					AddUniqueFrom<Torrivo.Common.Avatars.AssemblyRegistry>();
				if (ShouldAddTorrivoCommonSecurityAssembly())
					AddUniqueFrom<Torrivo.Common.Security.AssemblyRegistry>();
				if (ShouldAddTorrivoDependencyInjectionAssembly())
					AddUniqueFrom<Torrivo.DependencyInjection.AssemblyRegistry>();
				if (ShouldAddTorrivoMappingAssembly())
					AddUniqueFrom<Torrivo.Mapping.AssemblyRegistry>();
				SetHostAssembly(typeof(BaseGeneratedAssemblyRegistry).Assembly);
        }

		protected virtual bool ShouldAddTorrivoAssemblyProbingAssembly() => true;
		protected virtual bool ShouldAddTorrivoCommonAvatarsAssembly() => true;
		protected virtual bool ShouldAddTorrivoCommonSecurityAssembly() => true;
		protected virtual bool ShouldAddTorrivoDependencyInjectionAssembly() => true;
		protected virtual bool ShouldAddTorrivoMappingAssembly() => true;

    }

    public class AssemblyRegistry : BaseGeneratedAssemblyRegistry
    {
        public AssemblyRegistry()
        {
            
        }
    }

    internal class AssemblyRegistryInitializer
    {
        [ModuleInitializer]
        internal static void Initialize()
        {
            // Passes the assembly that contains this module, which is the same one
            // BuildAssemblyList sets as host.
            AssemblyProvider.OnTorrivoProbedAssemblyLoaded(typeof(Torrivo.Web.Shared.AssemblyRegistryInitializer).Assembly);
        }
    }
}
