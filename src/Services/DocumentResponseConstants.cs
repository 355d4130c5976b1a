/*
 * Holds the name of the response header that signals a document requires authentication.
 */
using System;
using Torrivo.DependencyInjection;
using Torrivo.Web.Shared.Models.Documents;
using Torrivo.Web.Shared.Models.Notifications;

namespace Torrivo.Web.Shared.Services;

public class DocumentResponseConstants
{
	public static String ResponseAuthRequiredHeaderName = "doc-auth-required";
}
