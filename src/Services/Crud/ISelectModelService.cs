using System.Threading.Tasks;
using Torrivo.Web.Shared.Models.Filtering;
using Torrivo.Web.Shared.Models.Ordering;
using Torrivo.Web.Shared.Models.Paging;

namespace Torrivo.Web.Shared.Services.Crud;

/// <summary>
/// Used to fill selection lists with summaries, filtered only by keywords.
/// </summary>
public interface ISelectModelService<TSummaryModel>
{
    /// <summary>
    /// Gets a list of model summaries according the the provided parameters
    /// </summary>
    /// <param name="filter">[optional] Filter model</param>
    /// <param name="orderBy">[optional] Order by</param>
    /// <param name="rangeStart">[optional] Start of range</param>
    /// <param name="rangeEnd">[optional] End of range </param>
    Task<ListResultModel<TSummaryModel>> GetSelections(
        KeywordsFilterModel? filter = null,
        OrderInfoModel? orderBy     = null,
        int?            rangeStart  = null,
        int?            rangeEnd    = null);
}
