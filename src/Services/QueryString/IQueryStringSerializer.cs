/*
 * Converts items to and from query strings. One interface works with a runtime Type and the other
 * with a fixed item type. Both can list an item's query-string parameters as key/value pairs, and
 * each call takes a field name.
 */
using System;
using System.Collections.Generic;

namespace Torrivo.Web.Shared.Services.QueryString;

public interface IQueryStringSerializer
{
	string Serialize(object item, string fieldName = "");

	List<KeyValuePair<string, string>> GetQueryStringParameters(object item, string fieldName = "");

	object Deserialize(string queryString, Type itemType, string fieldName = "");
}

public interface IQueryStringSerializer<TItem>
{
	string Serialize(TItem item, string fieldName = "");

	List<KeyValuePair<string, string>> GetQueryStringParameters(TItem item, string fieldName = "");

	/// <summary>
	/// Unlike the other members, this Deserialize has no default for fieldName, so callers must
	/// always pass one.
	/// </summary>
	TItem Deserialize(string queryString, string fieldName);
}
