/*
 * Optional from/to bounds over a value type, with a check for whether the range is a single value.
 */
namespace Torrivo.Web.Shared.Models.Filtering;

public class RangeModel<T> where T : struct
{
	public T? From { get; set; }

	public T? To { get; set; }
}

public static class RangeModelExtensions
{
	/// <summary>
	/// A missing bound counts as default(T), so for int From null and To 0 gives true, and a null
	/// range also gives true.
	/// </summary>
	public static bool IsSingleValue<T>(this RangeModel<T>? range) where T: struct
	{
		return Equals(range?.From.GetValueOrDefault(), range?.To.GetValueOrDefault());
	}
}
