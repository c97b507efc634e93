/*
 * Carries a declaration item view object and a filter string, both set once by the constructor and
 * read-only afterwards.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode
{
	public class CommodityCodeArg
	{
		public CdsDeclarationItemViewObject CurrentItemViewObject { get; private set; }

		public string Filter { get; private set; }

		public CommodityCodeArg(CdsDeclarationItemViewObject viewObject, string filter)
		{
			CurrentItemViewObject = viewObject;
			Filter = filter;
		}
	}
}
