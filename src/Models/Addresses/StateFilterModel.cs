/*
 * Adds a country name and a country code to the keyword filter used when listing states.
 */
using Torrivo.Web.Shared.Models.Filtering;

namespace Torrivo.Web.Shared.Models.Addresses;

public class StateFilterModel : KeywordsFilterModel
{
    public string CountryName { get; set; }
    public string CountryCode { get; set; }
}
