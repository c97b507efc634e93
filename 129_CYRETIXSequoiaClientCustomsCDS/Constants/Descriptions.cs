// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.Client.Customs.CDS.Constants
{
	/// <summary>
	/// Holds a user-facing message text for data that cannot be shown.
	/// </summary>
	public class Descriptions
	{
		public const string NotFoundFriendlyMessage = "This message data is not available to view.";
	}
}
