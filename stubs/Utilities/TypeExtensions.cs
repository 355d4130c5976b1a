// Stand-in for the outside Torrivo.Utilities library: only the members Torrivo.Web.Shared calls.
using System;

namespace Torrivo.Utilities;

public static class TypeExtensions
{
	/// <summary>
	/// True for the integral and floating point types and decimal; enums are not numbers here.
	/// </summary>
	public static bool IsNumericType(this Type type)
	{
		return !type.IsEnum && Type.GetTypeCode(type) is >= TypeCode.SByte and <= TypeCode.Decimal;
	}

	public static bool IsEnumOrNullableEnum(this Type type)
	{
		return (Nullable.GetUnderlyingType(type) ?? type).IsEnum;
	}
}
