/*
 * Reads logged emails: a filtered list result of summaries, or one full logged email by its id.
 */
using System;
using System.Threading.Tasks;
using Torrivo.Web.Shared.Models.Filtering;
using Torrivo.Web.Shared.Models.Paging;

namespace Torrivo.Web.Shared.Models.Mailer;

public interface ILoggedEmailWebService
{
	Task<ListResultModel<LoggedEmailSummaryModel>> List(LoggedEmailFilterModel filter);
	Task<LoggedEmailModel> GetLoggedEmail(Guid id);
}
