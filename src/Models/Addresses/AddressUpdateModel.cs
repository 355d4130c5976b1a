using System;

namespace Torrivo.Web.Shared.Models.Addresses;

public class AddressUpdateModel
{
	public string? Address1 { get; set; }
	public string? Address2 { get; set; }
	public string? City { get; set; }
	public string? Suburb { get; set; }
	public string? PostCode { get; set; }
	public string? StateName { get; set; }

	/// <summary>
	/// The state and country are referenced by id only.
	/// </summary>
	public Guid? StateId { get; set; }
	public Guid? CountryId { get; set; }
}
