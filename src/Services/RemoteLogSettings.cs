/*
 * Remote logging setting with one flag for client-side ingestion.
 */
namespace Torrivo.Web.Shared.Services;

public class RemoteLogSettings
{
	public bool ClientSideIngestion { get; set; }
}
