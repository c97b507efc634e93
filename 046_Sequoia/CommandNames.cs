using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.Core
{
	internal class CommandNames : CYRETIX.Sequoia.Client.Interface.Constants.CommandNames
	{
		/// <summary>
		/// The identifiers that follow open the reference-data lists: carriers, locations, customs
		/// offices, countries, premises, sheds, agents and supervising offices.
		/// </summary>
		internal const string ShowAirCarrierList = "command://showAirCarrierList";

		internal const string ShowUnLocodeList = "command://showUnLocodeList";

		internal const string ShowEuCustomsOfficeList = "command://showEuCustomsOfficeList";

		internal const string ShowOceanCarrierList = "command://showOceanCarrierList";

		internal const string ShowCountryList = "command://showCountryList";

		internal const string ShowWarehousePremisesList = "command://showWarehousePremisesList";

		internal const string ShowErtsShedList = "command://showErtsShedList";

		internal const string ShowAgentsList = "command://showAgentList";

		internal const string ShowQuasalixSupervisingOfficesList = "command://showQuasalixSupervisingOfficeList";

		/// <summary>
		/// The remaining identifiers cover settings, the about box, the remote support download,
		/// logged-in users and the resource centre web page.
		/// </summary>
		internal const string ShowSettings = "command://showSettings";

		internal const string ShowHelpAbout = "command://showHelpAbout";

		internal const string DownloadRemoteSupport = "command://downloadRemoteSupport";

		internal const string ShowLoggedInUsers = "command://loggedInUsers";

		internal const string LaunchResourceCentreWebPage = "command://launchResourceCentreWePage";

		public CommandNames()
		{
		}
	}
}
