/*
 * One sort key: the field to order by, its display label and an optional direction.
 */
using System.ComponentModel;

namespace Torrivo.Web.Shared.Models.Ordering;

public class OrderInfoFieldModel
{
	public string FieldName { get; set; } = null!;
	
	public string DisplayName { get; set; } = null!;
	
	public ListSortDirection? Direction { get; set; }
}
