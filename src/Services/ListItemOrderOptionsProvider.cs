/*
 * Builds sort options for a list item type by reflecting over its public properties. Each string,
 * numeric or DateTime property yields two options, one for each direction, labelled from the
 * formatted property name. Properties of any other type yield none. Subclasses can override
 * OrderFieldOptions to replace or extend the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Torrivo.DependencyInjection;
using Torrivo.Utilities;
using Torrivo.Web.Shared.Models.Ordering;

namespace Torrivo.Web.Shared.Services;

public class ListItemOrderOptionsProvider<TListItemModel> : IListItemOrderOptionsProvider<TListItemModel>
{
	/// <summary>
	/// Options follow the order GetProperties returns. Strings and dates list ascending first,
	/// while numbers list descending first.
	/// </summary>
	public virtual List<OrderInfoFieldModel> OrderFieldOptions()
	{
		List<OrderInfoFieldModel> options = new();
		foreach (PropertyInfo propertyInfo in typeof(TListItemModel).GetProperties())
		{
			if (propertyInfo.PropertyType == typeof(string))
			{
				// For a string property Subject this adds the formatted name plus " (A-Z)" as
				// ascending and " (Z-A)" as descending. FieldName keeps the raw property name for
				// sorting.
				options.Add(new OrderInfoFieldModel
				            {
					            DisplayName = propertyInfo.Name.FormatCodeTokenForUi() + " (A-Z)",
					            FieldName = propertyInfo.Name,
					            Direction = ListSortDirection.Ascending
				            });
				options.Add(new OrderInfoFieldModel
				            {
					            DisplayName = propertyInfo.Name.FormatCodeTokenForUi() + " (Z-A)",
					            FieldName = propertyInfo.Name,
					            Direction = ListSortDirection.Descending
				            });
				// continue limits each property to one pair of options.
				continue;
			}

			if (propertyInfo.PropertyType.IsNumericType())
			{
				// Descending comes first, so "Most to Least" is offered before "Least to Most".
				options.Add(new OrderInfoFieldModel
				            {
					            DisplayName = propertyInfo.Name.FormatCodeTokenForUi() + " (Most to Least)",
					            FieldName = propertyInfo.Name,
					            Direction = ListSortDirection.Descending
				            });
				options.Add(new OrderInfoFieldModel
				            {
					            DisplayName = propertyInfo.Name.FormatCodeTokenForUi() + " (Least to Most)",
					            FieldName = propertyInfo.Name,
					            Direction = ListSortDirection.Ascending
				            });
				continue;
			}

			// This is an exact type match, so a DateTime? property is not DateTime and gets no
			// options.
			if (propertyInfo.PropertyType == typeof(DateTime))
			{
				options.Add(new OrderInfoFieldModel
				            {
					            DisplayName = propertyInfo.Name.FormatCodeTokenForUi() + " (Oldest to Newest)",
					            FieldName = propertyInfo.Name,
					            Direction = ListSortDirection.Ascending
				            });
				options.Add(new OrderInfoFieldModel
				            {
					            DisplayName = propertyInfo.Name.FormatCodeTokenForUi() + " (Newest to Oldest)",
					            FieldName = propertyInfo.Name,
					            Direction = ListSortDirection.Descending
				            });
			}
		}
		return options;
	}
}
