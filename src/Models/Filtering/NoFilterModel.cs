/*
 * Filter type with no criteria, for lists that take no filtering.
 */
using System.ComponentModel.DataAnnotations;

namespace Torrivo.Web.Shared.Models.Filtering;

public class NoFilterModel: BaseFilterModel
{
	
}
