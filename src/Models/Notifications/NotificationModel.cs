/*
 * Notification data: instigator, message, time, whether it was acted on, and an optional group
 * name and icon.
 */
using System;

namespace Torrivo.Web.Shared.Models.Notifications;

public class NotificationModel
{
	public virtual string? Instigator { get; set; }

	public virtual string? Message { get; set; }

	public virtual DateTime Time { get; set; }
	
	public virtual bool ActedOn { get; set; }

	public String? GroupName { get; set; }

	public String? GroupIcon { get; set; }
	
}
