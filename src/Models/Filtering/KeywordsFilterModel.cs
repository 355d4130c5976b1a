/*
 * Filter model carrying one optional free-text keywords string.
 */
using System.ComponentModel.DataAnnotations;

namespace Torrivo.Web.Shared.Models.Filtering;

public class KeywordsFilterModel: BaseFilterModel
{
	public string? Keywords { get; set; }
}
