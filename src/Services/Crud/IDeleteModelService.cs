using System;
using System.Threading.Tasks;
using Torrivo.Web.Shared.Models;

namespace Torrivo.Web.Shared.Services.Crud;

/// <summary>
/// Bound to the update model type so delete sits beside update for the same entity.
/// </summary>
public interface IDeleteModelService<TUpdateModel>
    where TUpdateModel : IEntityUpdateModel
{
    /// <summary>
    /// Delete an item from the remote data store
    /// </summary>
    /// <param name="id"><see cref="IEntityUpdateModel.Id" /> of the item to delete</param>
    /// <returns></returns>
    Task Delete(Guid id);
}
