/*
 * Presenter contract for the commodity code control. It is set up with the host item view object
 * and exposes lookup commands for the commodity code and the additional code, plus a command for
 * when the code has been validated.
 */
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Client.Interface.TagableControl;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Composite.WinForms.Events;


namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode
{
    public interface ICommodityCodesPresenter : ICdsToggleableControl, ITagableControl
    {
        ICommodityCodesControl View { get; }
        void SetupPresenter(IHostImportExportItemsViewObject viewObject);
        void SetReadOnly(bool readOnly);

        ICommand LookupCommodityCodeCommand { get; }
        ICommand LookupAdditionalCommodityCodeCommand { get; }
        ICommand CommodityCodeValidatedCommand { get; }
        void TearDown();
    }
}
