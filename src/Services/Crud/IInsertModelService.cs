using System.Threading.Tasks;

namespace Torrivo.Web.Shared.Services.Crud;

/// <summary>
/// Takes the update model as the request body and returns the edit model of the new item.
/// </summary>
public interface IInsertModelService<TUpdateModel, TEditModel>
{
    /// <summary>
    /// Insert an new item
    /// </summary>
    /// <param name="insertModel">The <typeparamref name="TUpdateModel" /> instance containing the data to update the item with</param>
    /// <returns>
    /// A new <typeparamref name="TEditModel" /> representing the newly inserted item.
    /// </returns>
    Task<TEditModel?> Insert([AsBody] TUpdateModel insertModel);
}
