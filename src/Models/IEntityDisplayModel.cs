namespace Torrivo.Web.Shared.Models;

/// <summary>
/// The form of an entity shown to a reader.
/// </summary>
public interface IEntityDisplayModel : IEntityModel
{
}
