namespace Torrivo.Web.Shared.Models;

/// <summary>
/// The form of an entity sent to store a change.
/// </summary>
public interface IEntityUpdateModel : IEntityModel
{
}
