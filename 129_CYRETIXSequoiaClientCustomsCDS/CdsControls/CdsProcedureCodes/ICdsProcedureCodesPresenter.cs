/*
 * Presenter contract for the procedure codes control. It is set up with the host item view object,
 * can be made read-only, and exposes lookups for the CPC and additional procedure codes plus a
 * command for when the code has been validated.
 */
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Client.Interface.TagableControl;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Composite.WinForms.Events;


namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes
{
    public interface ICdsProcedureCodesPresenter : ICdsToggleableControl, ITagableControl
    {
        ICdsProcedureCodesControl View { get; }
        void SetupPresenter(IHostImportExportItemsViewObject viewObject);
        void SetReadOnly(bool readOnly);

        ICommand LookupProcedureCodeCommand { get; }
        ICommand LookupProcedureAdditionalCodeCommand { get; }
        ICommand ProcedureCodeValidatedCommand { get; }
        void TearDown();
    }
}
