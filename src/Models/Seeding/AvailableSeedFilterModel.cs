/*
 * Keyword filter for available seeds that adds no fields of its own.
 */
namespace Torrivo.Web.Shared.Models.Seeding;

public class AvailableSeedFilterModel: Torrivo.Web.Shared.Models.Filtering.KeywordsFilterModel
{
	
}
