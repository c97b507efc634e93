/*
 * Gathers the module's identity as constant strings: its name and module URI, and presenter URIs
 * for its main pages and consignment editors. It also holds the endpoint configuration names for
 * its two service clients, a caption format, a font family name, a query repository key and a
 * documents node key.
 */
namespace CYRETIX.Sequoia.Client.Erts
{
    internal class ModuleConstants
    {
        internal const string ModuleName = "QUANEBEX";
        internal const string ModuleUri = "module://erts";
        internal const string ErtsPageViewUri = "presenter://ertsMainPage";
        internal const string ErtsPrearrivalPageViewUri = "presenter://ertsPrearrivalMainPage";
        internal const string ErtsGoodsOnHandPageViewUri = "presenter://ertsGoodsOnHandPage";
        internal const string ErtsConsignmentEditorPresenterUri = "presenter://ertsConsignmentEditorPresenter";
        internal const string ErtsConsignmentGoodsInPresenterUri = "presenter://ertsConsignmentGoodsInPresenter";
        internal const string ErtsConsignmentGoodsOnHandPresenterUri = "presenter://ertsConsignmentGoodsOnHandPresenter";
        internal const string ErtsConsignmentReleaseNotePresenterUri = "presenter://ertsConsignmentReleaseNotePresenter";
        internal const string ErtsConsignmentGoodsOutPresenterUri = "presenter://ertsConsignmentGoodsOutPresenter";
        internal const string FindQuanebexInventoryPageViewUri = "presenter://quanebexInventorySearchMainPage";


        internal const string FontFamilyTahoma = "Tahoma";


        /// <summary>
        /// A composite format for captions: string.Format(CaptionDisplayFormat, "Consignment",
        /// "ABC") gives "Consignment [ABC]".
        /// </summary>
        internal const string CaptionDisplayFormat = "{0} [{1}]";
        
        internal const string QuanebexMessageProcessingServiceClientEndPointName = "endPointQuanebexMessageProcessingNetTcp";

        internal const string QuanebexInventoryServiceEndpointName = "endPointQuanebexServiceNetTcp";

        /// <summary>
        /// In this regular string literal each pair of backslashes yields one, so the stored value
        /// is "query:" followed by two backslashes and the name.
        /// </summary>
        internal const string QueryRepositoryName = "query:\\\\quanebexInventoryFind";

        internal const string ErtsDocumentsNodeName = "documents://ErtsInventory";
       
    }
}
