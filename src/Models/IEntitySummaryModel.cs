namespace Torrivo.Web.Shared.Models;

/// <summary>
/// The form of an entity picked from a list or referenced by another model.
/// </summary>
public interface IEntitySummaryModel : IEntityModel
{
}
