/*
 * Converts objects to and from query strings by reflection. The non-generic serializer resolves
 * IQueryStringSerializer<T> for the runtime or requested type from the service provider and
 * forwards the call to it. The generic one flattens an object into key/value pairs: dates in a
 * fixed format, value types and strings escaped, enumerables as name[i] and nested objects as
 * dotted paths. Serialize joins these pairs with &. Deserialize parses the string, creates a new
 * TItem and walks each key's dotted path, creating nested objects and list entries as needed.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Torrivo.DependencyInjection;
using Torrivo.Utilities;
using System.Text.RegularExpressions;
using System.Web;

namespace Torrivo.Web.Shared.Services.QueryString;

public class QueryStringSerializer: IQueryStringSerializer
{
	/// <summary>
	/// GetService returns null when nothing is registered for the closed generic type, and the
	/// following call on that result then throws NullReferenceException.
	/// </summary>
	private IQueryStringSerializer GetTypedQueryStringSerializer(Type type)
	{
		return (IQueryStringSerializer)_serviceProvider.GetService(typeof(IQueryStringSerializer<>).MakeGenericType(type));
	}


	/// <summary>
	/// Because the property is required, an object initializer must set it. Every dispatch below
	/// depends on it.
	/// </summary>
	[Inject] public required IServiceProvider _serviceProvider { private get; init; }

	/// <summary>
	/// Dispatches on the item's runtime type, so a subclass uses its own registered serializer. A
	/// null item throws on GetType.
	/// </summary>
	public string Serialize(Object item, String fieldName = "")
	{
		return GetTypedQueryStringSerializer(item.GetType()).Serialize(item, fieldName);
	}

	public List<KeyValuePair<string, string>> GetQueryStringParameters(Object item, string fieldName = "")
	{
		return GetTypedQueryStringSerializer(item.GetType()).GetQueryStringParameters(item, fieldName);
	}

	/// <summary>
	/// Dispatches on the itemType argument because no instance exists yet.
	/// </summary>
	public Object Deserialize(String queryString, Type itemType, String fieldName = "")
	{
		return GetTypedQueryStringSerializer(itemType).Deserialize(queryString, itemType, fieldName);
	}

	/// <summary>
	/// Thin generic wrapper that casts the object result to T.
	/// </summary>
	public T Deserialize<T>(String queryString, String fieldName = "")
	{
		return (T)Deserialize(queryString, typeof(T), fieldName);
	}
}


public class QueryStringSerializer<TItem>: IQueryStringSerializer<TItem>, IQueryStringSerializer
{
	/// <summary>
	/// Joins pairs as key=value with &amp;. Values were already escaped but keys are not. Given
	/// properties Name "a b" and Page 2, in that order, the result is Name=a%20b&amp;Page=2.
	/// </summary>
	public string Serialize(TItem item, string itemName = "")
	{
		StringBuilder queryStringBuilder = new();
		foreach (KeyValuePair<string, string> queryStringParameter in GetQueryStringParameters(item, itemName))
		{
			if (queryStringBuilder.Length > 0)
				queryStringBuilder.Append("&");
			queryStringBuilder.Append($"{queryStringParameter.Key}={queryStringParameter.Value}");
		}

		return queryStringBuilder.ToString();
	}

	/// <summary>
	/// Virtual so a typed serializer can customise the pairs; Serialize goes through this method.
	/// </summary>
	public virtual List<KeyValuePair<string, string>> GetQueryStringParameters(TItem item, string itemName = "")
	{
		return GetQueryStringParametersImpl(item, itemName);
	}

	/// <summary>
	/// Recursive core that takes object so nested values of any type reuse it. itemName is the key
	/// prefix built so far.
	/// </summary>
	private List<KeyValuePair<string, string>> GetQueryStringParametersImpl(object? item, string itemName = "")
	{
		// A null at the top level or inside a collection throws. Null properties never get here
		// because the property loop below skips them.
		if (item == null)
		{
			throw new Exception("Cannot serialize a null value with name " + itemName + " to the query string");
		}
		
		List<KeyValuePair<string, string>> parameters = new();

		Type itemType = item.GetType();

		if (itemType == typeof(DateTime) || itemType == typeof(DateTime?))
		{
			DateTime dateTime = (DateTime)item;
			// A midnight value gives only yyyy-MM-dd. A non-zero time adds THH:mm, and seconds are
			// added only when they are non-zero, so milliseconds are always dropped.
			string stringFormat = "yyyy-MM-dd";
			if (dateTime.TimeOfDay != TimeSpan.Zero)
			{
				stringFormat += dateTime.TimeOfDay.Seconds != 0 ? "THH:mm:ss" : "THH:mm";
			}

			// EscapeDataString turns the colons in the time into %3A.
			parameters.Add(new KeyValuePair<string, string>(itemName, Uri.EscapeDataString(dateTime.ToString(stringFormat))));
		}
		// primitives and nullable primitives
		else if (itemType.IsValueType || itemType == typeof(string))
		{
			// Value types go through ToString, so an enum gives its name and a double follows the
			// current culture's number format.
			parameters.Add(new KeyValuePair<string, string>(itemName, Uri.EscapeDataString(item.ToString())));
		}
		else if ((itemType.IsGenericType || itemType.IsArray) && itemType.GetInterfaces().Contains(typeof(IEnumerable)))
		{
			// Only generic types or arrays that implement IEnumerable reach here; strings were
			// handled above. Elements get keys such as Tags[0] and Tags[1], with the brackets left
			// unescaped.
			int index = 0;
			foreach (object value in (IEnumerable)item)
			{
				parameters.AddRange(GetQueryStringParametersImpl(value, $"{itemName}[{index}]"));
				++index;
			}
		}
		else
		{
			// Any other object is flattened property by property into dotted keys, so a property
			// Range with From 1 gives Range.From=1. With no prefix the key is just the property
			// name.
			foreach (PropertyInfo propertyInfo in itemType.GetProperties())
			{
				object? value = propertyInfo.GetValue(item);
				// Null properties are omitted, so on deserialization they keep the values the new
				// instance starts with.
				if (value is not null)
				{
					string valueItemName = String.IsNullOrEmpty(itemName) ? propertyInfo.Name : itemName + "." + propertyInfo.Name;
					parameters.AddRange(GetQueryStringParametersImpl(value, valueItemName));
				}
			}
		}

		return parameters;
	}

	/// <summary>
	/// Null or empty input returns default, which is null for reference types, rather than an empty
	/// instance. CreateInstance needs TItem to have a public parameterless constructor.
	/// </summary>
	public virtual TItem Deserialize(string queryString, string itemName = "")
	{
		if (String.IsNullOrEmpty(queryString))
		{
			return default;
		}
		
		TItem item = Activator.CreateInstance<TItem>();
		
		// Keys and values come back URL-decoded. A key repeated in the query yields its values
		// joined by commas from the indexer.
		NameValueCollection queryParameters = HttpUtility.ParseQueryString(queryString);

		// When itemName is set, only keys under "itemName." are read. For itemName filter that
		// means filter.Keywords is read, while filter[0] is ignored.
		IEnumerable<String> queryItemKeys = String.IsNullOrEmpty(itemName) 
			? queryParameters.Keys.OfType<string>()
			: queryParameters.Keys.OfType<string>().Where(k => k.StartsWith(itemName + "."));
		
		
		foreach (string queryStringItem in queryItemKeys)
		{
			string? value = queryParameters[queryStringItem];

			if (value is not null)
			{
				// Splitting with a count of 2 removes only the leading prefix, so
				// filter.Range.From becomes Range.From.
				string parameterString = String.IsNullOrEmpty(itemName)
					? queryStringItem : queryStringItem.Split(itemName + ".", 2)[1];

				ApplyQueryParameterToObject(parameterString, value, item);
			}
		}

		return item;
	}

	/// <summary>
	/// Applies one dotted path to obj. The first segment, with any [i] stripped, names a property,
	/// and the rest is passed down recursively. Unknown property names are ignored.
	/// </summary>
	private void ApplyQueryParameterToObject(string parameterString, string value, object obj)
	{
		// Items[0].Name splits into Items[0] and the trailing accessor Name, and valueMemberName
		// becomes Items.
		string[] parameterPath = parameterString.Split('.', 2);
		string currentParameterName = parameterPath[0];
		string? trailingAccessor = parameterPath.Skip(1).FirstOrDefault();
		
		string valueMemberName = currentParameterName.Split("[")[0];
		
		PropertyInfo? valueMemberInfo = obj.GetType().GetProperty(valueMemberName);

		if (valueMemberInfo != null)
		{
			// A nullable enum is parsed against its underlying enum type. Enum.TryParse without
			// ignoreCase is case-sensitive and accepts names or numeric strings.
			if (valueMemberInfo.PropertyType.IsEnumOrNullableEnum())
			{
				Enum.TryParse(Nullable.GetUnderlyingType(valueMemberInfo.PropertyType) ?? valueMemberInfo.PropertyType, value, out var parsedValue);
				valueMemberInfo.SetValue(obj, parsedValue);
			}
			else if (valueMemberInfo.PropertyType.IsValueType || valueMemberInfo.PropertyType == typeof(string))
			{
				// A scalar has no sub-members, so a key such as Count.X throws here.
				if (!String.IsNullOrEmpty(trailingAccessor))
				{
					throw new ArgumentOutOfRangeException($"{parameterString} cannot apply to type {valueMemberInfo.PropertyType}");
				}

				valueMemberInfo.SetValue(obj, value.ParseAs(valueMemberInfo.PropertyType));
			}
			else 
			{
				// Nested objects and lists are created on first use with a parameterless
				// constructor. Later keys for the same property then add to that same instance.
				object? valueMemberObject = valueMemberInfo.GetValue(obj);
				if (valueMemberObject == null)
				{
					valueMemberObject = Activator.CreateInstance(valueMemberInfo.PropertyType);
					valueMemberInfo.SetValue(obj, valueMemberObject);
				}

				if (valueMemberObject is IList enumerableObject)
				{
					// The element type is taken from the first generic argument, so this path
					// expects a generic list such as List<T>.
					Type? listObjectType = valueMemberInfo.PropertyType.GetGenericArguments().FirstOrDefault();

					// Scalar elements are appended in key order and any [i] index is ignored, so
					// Ids[0]=1&Ids[1]=2 gives [1, 2].
					if (listObjectType!.IsValueType || listObjectType == typeof(string))
					{
						enumerableObject.Add(value.ParseAs(listObjectType));
					}
					else
					{
						ApplyComplexParameterToList(parameterString, trailingAccessor!, enumerableObject, listObjectType, value);
					}

				}
				else
				{
					// A key that names a non-list object but has no further path, such as Range=5,
					// throws because there is no member to set.
					if (String.IsNullOrEmpty(trailingAccessor))
					{
						throw new ArgumentOutOfRangeException($"'{parameterString}' cannot be applied to '{valueMemberInfo.PropertyType}'");
					}
					ApplyQueryParameterToObject(trailingAccessor, value, valueMemberObject);
				}

				// Writes the filled nested instance back to the property.
				valueMemberInfo.SetValue(obj, valueMemberObject);
			}
		}
	}

	/// <summary>
	/// Handles a key such as Items[1].Name for a list of complex objects. The index must address an
	/// existing entry or the next free slot.
	/// </summary>
	private void ApplyComplexParameterToList(string parameterString, string trailingAccessor,
		IList enumerableObject, Type listObjectType, string value)
	{
		int index = GetIndexFromQueryParameter(parameterString);

		// With one entry, index 1 appends a new entry, index 0 reuses the existing one, and index
		// 2 throws.
		if (index > enumerableObject.Count)
		{
			throw new ArgumentOutOfRangeException($"index of '{index}' in parameter string is invalid.");
		}

		object listEntry;

		if (index == enumerableObject.Count)
		{
			listEntry = Activator.CreateInstance(listObjectType)!;
			
			enumerableObject.Add(listEntry);
		}
		else
		{
			listEntry = enumerableObject[index];
		}

		ApplyQueryParameterToObject(trailingAccessor, value, listEntry);

		enumerableObject[index] = listEntry;
	}

	/// <summary>
	/// Takes the first bracketed digit group. An empty [] still matches, but int.Parse then throws
	/// FormatException.
	/// </summary>
	private int GetIndexFromQueryParameter(string parameterString)
	{
		Match match = Regex.Match(parameterString, @"\[([0-9]*)\]");
		if (!match.Success)
		{
			throw new ArgumentOutOfRangeException(parameterString + " refers to list of complex objects therefore it must include indices.");
		}

		return int.Parse(match.Groups[1].Value);
	}


	/// <summary>
	/// Explicit interface members let the non-generic serializer call this class through
	/// IQueryStringSerializer. The casts throw InvalidCastException when item is not a TItem.
	/// </summary>
	string IQueryStringSerializer.Serialize(Object item, String fieldName)
	{
		return Serialize((TItem)item, fieldName);
	}

	List<KeyValuePair<string, string>> IQueryStringSerializer.GetQueryStringParameters(Object item, string fieldName)
	{
		return GetQueryStringParameters((TItem)item, fieldName);
	}

	/// <summary>
	/// The itemType argument is ignored, and the result is built as TItem.
	/// </summary>
	object IQueryStringSerializer.Deserialize(String queryString, Type itemType, String fieldName)
	{
		return Deserialize(queryString, fieldName);
	}
}
