using System;

namespace Torrivo.Web.Shared.Models.Addresses;

/// <summary>
/// One model serves as display, edit and summary form of a country.
/// </summary>
public class CountryModel : IEntityDisplayModel, IEntityModel, IEntitySummaryModel
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
}
