using System.Threading.Tasks;

namespace Torrivo.Web.Shared.Services.Crud;

/// <summary>
/// Builds a blank edit model for a new item without loading any stored data.
/// </summary>
public interface IEditModelCreateService<TEditRetrieveModel>
{
    /// <summary>
    /// Create an Edit model, enabling an empty representation to be returned cheaply
    /// </summary>
    /// <returns></returns>
    Task<TEditRetrieveModel?> CreateEditModel();
}
