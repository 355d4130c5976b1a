namespace Torrivo.Web.Shared.Models.Addresses;

public class AddressModel
{
	public string? Address1 { get; set; }
	public string? Address2 { get; set; }
	public string? City { get; set; }
	public string? Suburb { get; set; }
	public string? PostCode { get; set; }

	/// <summary>
	/// The state as free text, beside the <see cref="State" /> picked from the list.
	/// </summary>
	public string? StateName { get; set; }
	public StateModel? State { get; set; }
	public CountryModel? Country { get; set; }
}
