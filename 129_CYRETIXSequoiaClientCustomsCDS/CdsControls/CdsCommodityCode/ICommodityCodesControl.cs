/*
 * View contract for the commodity code control: validation, binding to the host item view object,
 * read-only and optional toggles, import-or-export mode, and teardown.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode
{
    public interface ICommodityCodesControl
    {
        bool Validate();
        void SetPresenter(ICommodityCodesPresenter presenter);
        void SetBindingSource(IHostImportExportItemsViewObject viewObject);
        /// <summary>
        /// Takes a combined flags value, so several additional code slots can be enabled in one
        /// call.
        /// </summary>
        void EnableAdditionalCommodityCodeControls(AdditionalCommodityCodeIdentifierEnum identifier);
        void ToggleReadOnlyState(bool isEditable);
        void ToggleOptionalState(bool isOptional);
        void TearDown();
        void SetViewDeclarationType(bool isImport);
    }
}
