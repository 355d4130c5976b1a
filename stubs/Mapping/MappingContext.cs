// Stand-in for the outside Torrivo.Mapping library: only the members Torrivo.Web.Shared calls.
using System;
using System.Collections.Generic;

namespace Torrivo.Mapping;

/// <summary>
/// The object and context path being mapped, innermost last.
/// </summary>
public class MappingContext
{
	private readonly Stack<(object? From, string ContextPath)> _entries = new();

	/// <summary>
	/// The innermost mapping entered and not yet left; null outside any mapping.
	/// </summary>
	public (object? From, string ContextPath)? Current => _entries.Count == 0 ? null : _entries.Peek();

	/// <summary>
	/// Holds <paramref name="from" /> and <paramref name="contextPath" /> as the ones being mapped
	/// until the result is disposed.
	/// </summary>
	public IDisposable WithContext<TFrom, TTo>(TFrom from, string contextPath)
	{
		_entries.Push((from, contextPath));
		return new Entry(_entries);
	}

	private sealed class Entry(Stack<(object? From, string ContextPath)> entries) : IDisposable
	{
		public void Dispose()
		{
			entries.Pop();
		}
	}
}
