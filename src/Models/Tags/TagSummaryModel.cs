/*
 * Summary form of a tag, holding id, name and colour web code.
 */
namespace Torrivo.Web.Shared.Models.Tags;

public class TagSummaryModel: NamedEntityModel, IEntitySummaryModel
{
	public string? ColourWebCode { get; set; }
}
