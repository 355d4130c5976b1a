// Stand-in for the outside Torrivo.Mapping library: only the members Torrivo.Web.Shared calls.
using System;
using System.Collections;
using System.Reflection;
using System.Threading.Tasks;
using Torrivo.DependencyInjection;

namespace Torrivo.Mapping;

/// <summary>
/// Copies each public property of the source onto the writable property of the target with the
/// same name: as it is where its type fits, otherwise through the general mapper, a list element by
/// element.
/// </summary>
public class MappingApplier<TFrom, TTo>
{
	[Inject] public TorrivoMapper _mapper { get; init; } = null!;

	[Inject] public MappingContext _mappingContext { get; init; } = null!;

	public virtual async Task<TTo> ApplyMapping(TFrom from, TTo to)
	{
		if (from == null)
			return to;

		string contextPath = _mappingContext.Current?.ContextPath ?? "";
		foreach (PropertyInfo fromProperty in typeof(TFrom).GetProperties())
		{
			PropertyInfo? toProperty = typeof(TTo).GetProperty(fromProperty.Name);
			if (!fromProperty.CanRead || toProperty is not { CanWrite: true })
				continue;

			object? value = fromProperty.GetValue(from);
			Type toType = toProperty.PropertyType;
			string valuePath = contextPath.Length == 0 ? fromProperty.Name : contextPath + "." + fromProperty.Name;
			if (value == null || toType.IsInstanceOfType(value))
			{
				toProperty.SetValue(to, value);
			}
			else if (value is IEnumerable items && typeof(IList).IsAssignableFrom(toType) && toType.IsGenericType)
			{
				Type fromItemType = fromProperty.PropertyType.IsGenericType ? fromProperty.PropertyType.GetGenericArguments()[0] : typeof(object);
				Type toItemType = toType.GetGenericArguments()[0];
				IList list = (IList)Activator.CreateInstance(toType)!;
				int index = 0;
				foreach (object? item in items)
				{
					list.Add(await MapThroughMapper(item, fromItemType, Activator.CreateInstance(toItemType), toItemType, $"{valuePath}[{index++}]"));
				}
				toProperty.SetValue(to, list);
			}
			else
			{
				object? target = toProperty.GetValue(to) ?? Activator.CreateInstance(toType);
				toProperty.SetValue(to, await MapThroughMapper(value, fromProperty.PropertyType, target, toType, valuePath));
			}
		}

		return to;
	}

	private async Task<object?> MapThroughMapper(object? from, Type fromType, object? to, Type toType, string contextPath)
	{
		MethodInfo map = typeof(TorrivoMapper).GetMethod(nameof(TorrivoMapper.Map))!.MakeGenericMethod(fromType, toType);
		Task task = (Task)map.Invoke(_mapper, new[] { from, to, contextPath })!;
		await task;
		return task.GetType().GetProperty(nameof(Task<object>.Result))!.GetValue(task);
	}
}
