// Stand-in for the outside Torrivo.DependencyInjection library: only the members Torrivo.Web.Shared calls.
using System;

namespace Torrivo.DependencyInjection;

/// <summary>
/// Marks a property that a container built by <see cref="InjectingServiceProvider" /> sets on each
/// service it hands out.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class InjectAttribute : Attribute
{
}
