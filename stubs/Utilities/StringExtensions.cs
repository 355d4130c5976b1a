// Stand-in for the outside Torrivo.Utilities library: only the members Torrivo.Web.Shared calls.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Torrivo.Utilities;

public static class StringExtensions
{
	/// <summary>
	/// Turns a code identifier into words for a screen, so "SentAt" gives "Sent At" and
	/// "HTMLBody" gives "HTML Body".
	/// </summary>
	public static string FormatCodeTokenForUi(this string token)
	{
		return Regex.Replace(token, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
	}

	/// <summary>
	/// Parses the text as a value of <paramref name="type" /> in the current culture; nullable
	/// types and enums included.
	/// </summary>
	public static object? ParseAs(this string text, Type type)
	{
		return TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.CurrentCulture, text);
	}
}
