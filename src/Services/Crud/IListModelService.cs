/*
 * Lists items of one model type. A filter, an ordering and a start and end range can be given, and
 * each may be left out.
 */
using System;
using System.Threading.Tasks;
using Torrivo.Web.Shared.Models;
using Torrivo.Web.Shared.Models.Filtering;
using Torrivo.Web.Shared.Models.Ordering;
using Torrivo.Web.Shared.Models.Paging;

namespace Torrivo.Web.Shared.Services.Crud;

public interface IListModelService<TListModel, TFilterModel>
{
	Task<ListResultModel<TListModel>> List(TFilterModel? filter = default,
		OrderInfoModel? orderBy = null,
		int? rangeStart = default,
		int? rangeEnd = default);

	/// <summary>
	/// Fetches a single item by id, wrapped as an EntityListItem, with an optional filter.
	/// </summary>
	Task<EntityListItem<TListModel>> ListItem(Guid id, TFilterModel? filter = default);
}
