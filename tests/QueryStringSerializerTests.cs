/*
 * Pins down the query-string format of IQueryStringSerializer<T> on a test type that mixes
 * strings, numbers, nullables, enums, a Guid, a DateTime, a range, lists of values and of objects,
 * and an array. Keys are property paths joined with dots under an optional prefix, list elements
 * take [index], values are URL-escaped and nulls are left out. Deserialize reverses this and skips
 * keys outside the prefix. The untyped serializer is checked to hand each item to the typed one.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Torrivo.Web.Shared.Models.Filtering;
using Torrivo.Web.Shared.Services.QueryString;
using Xunit;

namespace Torrivo.Web.Shared.Tests;

public class QueryStringSerializerTests
{
	/// <summary>
	/// Red is the default value, which an unparsable enum text falls back to.
	/// </summary>
	public enum Colour { Red, Green }

	public class Child
	{
		public string? Name { get; set; }
		/// <summary>
		/// A non-nullable int is never left out, so an unset Count is written as 0.
		/// </summary>
		public int Count { get; set; }
	}

	public class Item
	{
		public string? Text { get; set; }
		public int Number { get; set; }
		public decimal? Amount { get; set; }
		public Guid Id { get; set; }
		public Colour Colour { get; set; }
		public Colour? MaybeColour { get; set; }
		/// <summary>
		/// Written as a date alone at midnight, with hour and minute when seconds are zero, and
		/// with seconds otherwise; colons come out as %3A.
		/// </summary>
		public DateTime When { get; set; }
		public RangeModel<int>? Range { get; set; }
		public List<int> Numbers { get; set; } = new();
		public List<Child> Children { get; set; } = new();
		public string[]? Codes { get; set; }
	}

	private readonly IServiceProvider _container = TestContainer.Build();

	private IQueryStringSerializer<Item> Serializer => _container.GetRequiredService<IQueryStringSerializer<Item>>();

	/// <summary>
	/// Amount, MaybeColour and Codes stay null, so Serialize writes no keys for them.
	/// </summary>
	private static Item Sample() => new()
	                                {
		                                Text = "a b&c", Number = 7, Id = Guid.NewGuid(), Colour = Colour.Green, When = new DateTime(2024, 1, 5),
		                                Range = new RangeModel<int> { From = 2 }, Numbers = { 4, 5 },
		                                Children = { new Child { Name = "x", Count = 1 }, new Child { Name = "y" } }
	                                };

	[Fact]
	public void Serialize_JoinsNestedNamesWithDots_IndexesLists_EscapesValues_LeavesNullsOut()
	{
		Item item = Sample();
		item.Codes = new[] { "p", "q" };

		// The expected keys follow the order in which Item declares its properties, and the test
		// compares the whole string.
		Assert.Equal($"f.Text=a%20b%26c&f.Number=7&f.Id={item.Id}&f.Colour=Green&f.When=2024-01-05&f.Range.From=2"
		             + "&f.Numbers[0]=4&f.Numbers[1]=5&f.Children[0].Name=x&f.Children[0].Count=1&f.Children[1].Name=y&f.Children[1].Count=0&f.Codes[0]=p&f.Codes[1]=q",
		             Serializer.Serialize(item, "f"));
	}

	[Theory]
	[InlineData(0, 0, 0, "2024-01-05")]
	[InlineData(14, 30, 0, "2024-01-05T14%3A30")]
	[InlineData(14, 30, 15, "2024-01-05T14%3A30%3A15")]
	public void Serialize_DateTime_InItsShortForms(int hour, int minute, int second, string expected)
	{
		Item item = new() { When = new DateTime(2024, 1, 5, hour, minute, second) };

		// GetQueryStringParameters gives pairs without a prefix but with values already escaped.
		Assert.Contains(new KeyValuePair<string, string>("When", expected), Serializer.GetQueryStringParameters(item));
	}

	[Fact]
	public void Serialize_NullItem_Throws()
	{
		// Assert.Throws matches the exact type, so the serializer must throw Exception itself, not
		// a subclass.
		Assert.Throws<Exception>(() => Serializer.Serialize(null!, "f"));
	}

	[Theory]
	[InlineData("f")]
	[InlineData("")]
	public void Deserialize_ReversesSerialize_WithAndWithoutPrefix(string name)
	{
		Item item = Sample();
		// Seconds are set so the longest date form is round-tripped; Range.To must come back null.
		item.When = new DateTime(2024, 1, 5, 14, 30, 15);

		Item back = Serializer.Deserialize(Serializer.Serialize(item, name), name);

		Assert.Equal((item.Text, item.Number, item.Id, item.Colour, item.When, 2, (int?)null), (back.Text, back.Number, back.Id, back.Colour, back.When, back.Range!.From, back.Range.To));
		Assert.Equal(item.Numbers, back.Numbers);
		Assert.Equal(new (string?, int)[] { ("x", 1), ("y", 0) }, back.Children.ConvertAll(c => (c.Name, c.Count)));
	}

	[Fact]
	public void Deserialize_ParsesNullablesAndEnums_UnparsableEnumGivesDefault()
	{
		Item item = Serializer.Deserialize("Amount=2&MaybeColour=Green&Colour=Purple", "");

		Assert.Equal((2m, (Colour?)Colour.Green, Colour.Red), (item.Amount, item.MaybeColour, item.Colour));
	}

	[Fact]
	public void Deserialize_WithPrefix_LeavesOtherKeysAlone()
	{
		// Only keys under f. are read, so Text=other, g.Number=3 and the unprefixed Numbers[0]=1
		// leave their properties at their defaults.
		Item item = Serializer.Deserialize("f.Text=mine&Text=other&g.Number=3&Numbers[0]=1", "f");

		Assert.Equal(("mine", 0), (item.Text, item.Number));
		Assert.Empty(item.Numbers);
	}

	[Theory]
	[InlineData("Children[0].Name=a&Children[2].Name=b")]
	[InlineData("Children.Name=a")]
	[InlineData("Text.Length=3")]
	public void Deserialize_IndexGapMissingIndexOrSubPathOnSimpleValue_Throws(string query)
	{
		// A gap in list indexes, a list without an index and a path below a string must each throw
		// exactly ArgumentOutOfRangeException.
		Assert.Throws<ArgumentOutOfRangeException>(() => Serializer.Deserialize(query, ""));
	}

	[Fact]
	public void Untyped_PicksTheTypedSerializerByTheItemsType()
	{
		IQueryStringSerializer serializer = _container.GetRequiredService<IQueryStringSerializer>();

		string query = serializer.Serialize(new Child { Name = "x", Count = 2 }, "c");
		Child back = (Child)serializer.Deserialize(query, typeof(Child), "c");

		Assert.Equal("c.Name=x&c.Count=2", query);
		Assert.Equal(("x", 2), (back.Name, back.Count));
	}
}
