/*
 * Named tag with a colour code, used for editing, display, updates and lists.
 */
namespace Torrivo.Web.Shared.Models.Tags;

public class TagModel: NamedEntityModel, IEntityEditRetrieveModel, IEntityDisplayModel, IEntityUpdateModel, IEntityListModel
{
	public string? ColourWebCode { get; set; }
}
