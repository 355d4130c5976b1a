namespace Torrivo.Web.Shared.Models;

/// <summary>
/// The form of an entity loaded to be edited.
/// </summary>
public interface IEntityEditRetrieveModel : IEntityModel
{
}
