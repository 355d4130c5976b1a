/*
 * Ordered list of sort fields, either empty or built from a single field.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Torrivo.Web.Shared.Models.Ordering;

public class OrderInfoModel
{
	public List<OrderInfoFieldModel> Fields { get; set; } = new();


	public OrderInfoModel()
	{
		
	}
	
	/// <summary>
	/// An empty displayName falls back to fieldName, so ("Name") gives FieldName and DisplayName
	/// "Name" with ascending direction. Passing null as the direction is allowed and stores it
	/// unchanged.
	/// </summary>
	public OrderInfoModel(string fieldName, ListSortDirection? direction = ListSortDirection.Ascending, string displayName = "")
	{
		Fields = new()
		         {
			         new OrderInfoFieldModel
			         {
				         FieldName = fieldName,
				         Direction = direction,
				         DisplayName = string.IsNullOrEmpty(displayName) ? fieldName : displayName
			         }
		         };
	}
	
}
