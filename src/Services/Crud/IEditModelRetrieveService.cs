using System;
using System.Threading.Tasks;

namespace Torrivo.Web.Shared.Services.Crud;

/// <summary>
/// The parameterless overload only works after an item has been loaded, and returns null otherwise.
/// </summary>
public interface IEditModelRetrieveService<TEditRetrieveModel>
{
    /// <summary>
    /// Retrieve the data required to edit an existing item
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    Task<TEditRetrieveModel?> GetEditModel(Guid id);

    /// <summary>
    /// Gets the edit model for an item without knowing the ID, providing it was previously loaded
    /// </summary>
    /// <returns>
    /// A <see cref="TEditRetrieveModel" /> to edit the requested item.
    /// Will be <see cref="null" /> if the item has not already been loaded
    /// </returns>
    Task<TEditRetrieveModel?> GetEditModel();
}
