/*
 * Declares the header view contract that the EIDR, export, import and simplified import header
 * views all extend. It adds binding to a CdsDeclarationViewObject, read-only and template hooks,
 * and caption updates to IValidatableView.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationHeaderView : IValidatableView
    {
        void SetBindingSource(CdsDeclarationViewObject viewObject);
        void ToggleReadOnlyState(bool isEditable);
        void SetBadgeReadOnly();
        void SetupTemplateControls();
        void SetDeclarationTypeReadOnly();
        void HideWarehouseSiteControls();
        void UpdateViewLabelCaptionsToUseDataElements(IDictionary<string, string> dataElementNames);
    }
}
