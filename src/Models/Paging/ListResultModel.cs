/*
 * One page of list results, holding the items and their paging info.
 */
using System.Collections.Generic;

namespace Torrivo.Web.Shared.Models.Paging;

public class ListResultModel<TModel>
{
	public PageInfoModel PageInfo { get; set; }

	public List<TModel> Items { get; set; } = null!;

}
