/*
 * Identifies a document by Id in update payloads, with an optional NewModelId.
 */
using System;

namespace Torrivo.Web.Shared.Models.Documents;

public class DocumentUpdateModel: IEntityUpdateModel
{
	public Guid Id { get; set; }
	
	public Guid? NewModelId { get; set; }
}
