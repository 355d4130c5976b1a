/*
 * Describes a model identified by a Guid Id that can be read and set.
 */
using System;

namespace Torrivo.Web.Shared.Models;

public interface IEntityModel
{
	Guid Id { get; set; }
}
