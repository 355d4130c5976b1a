using System;

namespace Torrivo.Web.Shared.Mapping.Attributes;

/// <summary>
///     Flags a summary type as having a corresponding index page.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class ContentUrlAnchorAttribute : Attribute
{
	/// <summary>
	/// Determines if the given <paramref name="type" /> has been adorned with the attribute
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	public static bool IsOnType(Type type)
	{
		// Inherited attributes count, so a subclass of a flagged type is also treated as flagged.
		return type.GetCustomAttributes(typeof(ContentUrlAnchorAttribute), true).Length != 0;
	}
}
