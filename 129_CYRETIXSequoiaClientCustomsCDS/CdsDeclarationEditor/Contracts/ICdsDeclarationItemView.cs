/*
 * Base item view contract, extended by the export, import and simplified import item views. To
 * IValidatableView it adds a data source, an item summary control slot typed as object, read-only
 * toggling, template setup and teardown.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationItemView : IValidatableView
    {
        void SetDataSource(CdsDeclarationViewObject cdsDeclarationViewObject);
        void Teardown();
        void SetItemSummaryControl(object control);
        void ToggleReadOnlyState(bool isEditable);
        void SetupTemplateControls();
        void UpdateViewLabelCaptionsToUseDataElements(System.Collections.Generic.IDictionary<string, string> dataElementNames);
    }
}
