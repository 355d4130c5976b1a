/*
 * Country filter that adds nothing to the inherited keywords field.
 */
using System.ComponentModel.DataAnnotations;
using Torrivo.Web.Shared.Models.Filtering;

namespace Torrivo.Web.Shared.Models.Addresses;

public class CountryFilterModel : KeywordsFilterModel
{
}
