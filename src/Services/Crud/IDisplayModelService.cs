using System;
using System.Threading.Tasks;

namespace Torrivo.Web.Shared.Services.Crud;

/// <summary>
/// The parameterless Get relies on state held from an earlier Get with an id, so the service keeps
/// that item between calls.
/// </summary>
public interface IDisplayModelService<TDisplayModel>
{
    /// <summary>
    /// Gets the Display model for an existing item
    /// </summary>
    /// <param name="id">Id of the item to get</param>
    /// <returns>
    /// A <see cref="TDisplayModel" /> displaying the requested item. Will be <see cref="null" /> if the item can't be found
    /// </returns>
    Task<TDisplayModel> Get(Guid id);

    /// <summary>
    /// Gets the Display model for an item without knowing the ID, providing it was previously loaded
    /// </summary>
    /// <returns>
    /// A <see cref="TDisplayModel" /> displaying the requested item.
    /// Will be <see cref="null" /> if the item has not already been loaded
    /// </returns>
    Task<TDisplayModel> Get();
}
