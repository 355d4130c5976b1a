/*
 * A state record with an id, a name and a code, usable as a display, entity and summary model.
 */
using System;

namespace Torrivo.Web.Shared.Models.Addresses;

public class StateModel : IEntityDisplayModel, IEntityModel, IEntitySummaryModel
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
}
