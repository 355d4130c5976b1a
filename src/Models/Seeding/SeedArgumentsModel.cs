/*
 * Seeding options: whether to clear existing data, plus untyped extra parameters.
 */
namespace Torrivo.Web.Shared.Models.Seeding;

public class SeedArgumentsModel
{
	public bool ClearExistingData { get; set; }
	
	public object? AdditionalParameters { get; set; }
}
