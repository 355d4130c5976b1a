// Stand-in for the outside Torrivo.Common.Security library: only the types Torrivo.Web.Shared names.
namespace Torrivo.Common.Security;

/// <summary>
/// A tenant the current user is active in; Torrivo.Web.Shared reads none of its members.
/// </summary>
public class ActiveUserTenant
{
}
