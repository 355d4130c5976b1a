/*
 * Empty root of the filter model hierarchy that carries the filter interface.
 */
using System.ComponentModel.DataAnnotations;

namespace Torrivo.Web.Shared.Models.Filtering;

public class BaseFilterModel: IEntityFilterModel
{
	
}
