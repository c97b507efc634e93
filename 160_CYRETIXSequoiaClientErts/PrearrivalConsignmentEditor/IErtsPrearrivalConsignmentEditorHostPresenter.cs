// Written for the build: the pre-arrival consignment editor's presenter contract, which ErtsModule registers, ErtsModuleController
// opens and PrearrivalConsignmentHostPresenter implements; no file of the first commit declares it. It adds nothing to the
// editor host contract that both consignment editors share.
namespace CYRETIX.Sequoia.Client.Erts.PrearrivalConsignmentEditor
{
    using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;

    public interface IErtsPrearrivalConsignmentEditorHostPresenter : IConsignmentEditorHostBasePresenter
    {
    }
}
