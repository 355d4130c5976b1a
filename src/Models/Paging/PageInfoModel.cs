/*
 * Paging metadata: total item count and the start and end of the returned range.
 */
namespace Torrivo.Web.Shared.Models.Paging;

public class PageInfoModel
{
	public int TotalItemCount { get; set; }

	public int RangeStart { get; set; }
	
	public int RangeEnd { get; set; }

}
