/*
 * Keyword filter for logged emails that adds no fields of its own.
 */
using Torrivo.Web.Shared.Models.Filtering;

namespace Torrivo.Web.Shared.Models.Mailer;

public class LoggedEmailFilterModel: KeywordsFilterModel
{
	
}
