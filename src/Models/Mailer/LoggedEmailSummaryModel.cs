/*
 * List row for a logged email, holding id, send time, model type name, subject and recipients.
 */
using System;
using Torrivo.Utilities;

namespace Torrivo.Web.Shared.Models.Mailer;

public class LoggedEmailSummaryModel: IEntityListModel
{
	public Guid Id { get; set; }
	
	public DateTime SentAt { get; set; }
	
	public string ModelType { get; set;} = null!;
	
	public string? Subject { get; set; }

	public string? To { get; set; }
}
