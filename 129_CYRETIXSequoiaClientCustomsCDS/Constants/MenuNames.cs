namespace CYRETIX.Sequoia.Client.Customs.CDS.Constants
{
	/// <summary>
	///  Consolidated catalogue of the CDS menu category URIs within the Sequoia application.
	/// </summary>
	public class MenuNames : CYRETIX.Sequoia.Client.Interface.Constants.MenuNames
	{
		public const string CdsDataSubMenuUri = "subMenu://dataMenu//cdsMenu";
		public const string CustomsSubMenuUri = "subMenu://customsMenu";
	}
}
