/*
 * View-name constants used as keys for views in regions. Names that end in a slash are prefixes to
 * which an identifier is appended, as the editors' Open methods do with DeclarationID. Names
 * without a slash are complete as written.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK
{
    internal class ViewNames
    {
        internal const string DeclarationEditor = "view://declarationEditor/";
        internal const string FullTemplateList = "view://fullTemplateList/";
        internal const string ItemTemplateList = "view://itemTemplateList/";
        internal const string TemplateEditor = "view://templateEditor/";
        internal const string DeclarationCreationDialog = "view://declarationCreationDialog/";
        internal const string ProducedDocumentEditorDialog = "view://producedDocumentEditorDialog/";
        internal const string DeclarationCreationDeclarationList = DeclarationCreationDialog + "declarationList/";
        internal const string DeclarationCreationTemplateList = DeclarationCreationDialog + "templateList/";
        internal const string CustomsTariffBrowser = "view://customsTariffBrowser";
        internal const string RePrintReportDialog = DeclarationEditor + "ReprintDocument";
        internal const string OleDeclarationEditor = "view://oleDeclarationEditor/";
        internal const string OliDeclarationEditor = "view://oliDeclarationEditor/";
        internal const string ItemFavouritesEditor = "view://itemFavouritesEditor";
        internal const string CustomsTariffHostBrowser = "view://tariffBrowserView/";
        internal const string FsdCalculationEditor = "view://fsdCalculationEditor/";
        internal const string EdiMessageViewer = "view://ediMessageViewer";
        internal const string ProcessPreArrivalRoadDeclarationsView = "view://processesPreArrivalDeclarationsView";
    }
}
