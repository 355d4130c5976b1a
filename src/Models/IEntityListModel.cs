namespace Torrivo.Web.Shared.Models;

/// <summary>
/// The form of an entity shown as a row of a list.
/// </summary>
public interface IEntityListModel : IEntityModel
{
}
