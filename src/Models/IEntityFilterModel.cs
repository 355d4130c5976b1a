namespace Torrivo.Web.Shared.Models;

/// <summary>
/// Marks the models that filter a list of entities.
/// </summary>
public interface IEntityFilterModel
{
}
