using System;
using System.Threading.Tasks;

namespace Torrivo.Web.Shared.Services.Crud;

/// <summary>
/// The two overloads differ in where the target id comes from.
/// </summary>
public interface IUpdateModelService<TUpdateModel, TEditModel>
{
    /// <summary>
    /// Update an existing item
    /// </summary>
    /// <param name="id">id of the item to update</param>
    /// <param name="updateModel">The <typeparamref name="TUpdateModel" /> instance containing the data to update the item with</param>
    /// <returns>
    /// A new <typeparamref name="TEditModel" /> representing the updated item.
    /// </returns>
    Task<TEditModel> Update(Guid id, [AsBody] TUpdateModel updateModel);

    /// <summary>
    /// Update an existing item. Requires the previous call to an
    /// Edit method, as it depends on the <see cref="IEntityUpdateModel.Id" /> of the <paramref name="updateModel" />
    /// to determine which item to update
    /// </summary>
    /// <param name="updateModel">
    /// The <typeparamref name="TUpdateModel" /> instance containing the
    /// data to update the item with.
    /// </param>
    /// <returns>
    /// A new <typeparamref name="TEditModel" /> representing the updated item.
    /// </returns>
    Task<TEditModel?> Update([AsBody] TUpdateModel updateModel);
}
