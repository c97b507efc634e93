using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Constants
{
	/// <summary>
	///  Consolidated catalogue of the Customs Declaration System related command and menu categories within
	///  the Sequoia application.
	/// </summary>
	public class CategoryNames : CYRETIX.Sequoia.Client.Interface.Constants.CategoryNames
	{
		public const string CdsDataSubMenu = "subMenu://cdsMenu";

		public static string TestDeclarationsMenu = "subMenu://cds//testDeclarationsMenu";
		public const string GoodsLocationSubMenu = "subMenu://cds//goodsLocationMenu";

	}
}
