/*
 * Base model for entities with a Guid id and an optional name.
 */
using System;

namespace Torrivo.Web.Shared.Models;

public class NamedEntityModel
{
    public Guid Id { get; set; }

    public string? Name { get; set; }
}
