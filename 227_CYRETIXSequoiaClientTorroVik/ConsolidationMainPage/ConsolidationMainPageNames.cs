// Written for the build: the names RoadImportConsolidationMainPagePresenter reads (actions it authorises, the module its page
// belongs to, the consolidation creation dialog it opens); no file of the commit declares these classes. The values are the
// action URIs the export module and the consolidation editor use, this module's ModuleConstants.ImportModuleUri and the core
// module's import consolidation creation type.
namespace CYRETIX.Sequoia.Client.TorroVik.ConsolidationMainPage
{
    internal static class ActionNames
    {
        internal const string ExportModuleShowCreateConsolidationDialog = "action://export/exportModule/showCreateConsolidationDialog";
        internal const string ConsolidationEditorDeleteConsolidation = "action://export/consolidationEditor/deleteConsolidation";
        internal const string DeclarationUkAmend = "action://declaration/uk/amend";
        internal const string ExportModuleOpenOceanConsolidation = "action://export/exportModule/openOceanConsolidation";
    }

    internal static class ModuleNames
    {
        internal const string ImportModule = Constants.ModuleConstants.ImportModuleUri;
    }

    internal static class ViewNames
    {
        internal const string ConsolidationCreationPresenterImport = "consolidationCreationPresenter://Import";
    }
}
