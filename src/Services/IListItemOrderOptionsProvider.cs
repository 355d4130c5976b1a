/*
 * Gives the order field options available for lists of the given item type.
 */
using System.Collections.Generic;
using Torrivo.Web.Shared.Models.Ordering;

namespace Torrivo.Web.Shared.Services;

public interface IListItemOrderOptionsProvider<TListItemModel>
{
	List<OrderInfoFieldModel> OrderFieldOptions();
}
