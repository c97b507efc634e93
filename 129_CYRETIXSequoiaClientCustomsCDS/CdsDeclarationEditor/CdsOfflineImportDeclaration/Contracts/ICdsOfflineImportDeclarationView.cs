using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration.Contracts
{
    /// <summary>
    /// View contract for the offline import declaration. Beyond binding and validation, it lets the
    /// presenter switch editability of the agent reference branch, movement reference number and
    /// warehouse controls, and relabel captions.
    /// </summary>
    public interface ICdsOfflineImportDeclarationView : IBaseAsynchronousDataView, ISequoiaView, INotifyWindowClosing, INotifyWindowClosed
    {
        void SetBindingSource(CdsOfflineImportDeclarationViewObject viewObject);
        void SetPresenter(ICdsOfflineImportDeclarationPresenter presenter);
        bool Validate();

        void ToggleAgentReferenceBranchControls(bool isEnabled);
        void SetMovementReferenceNumberControlEditability(bool editable);
        void SetWarehouseControlsEditability (bool editable);

        void SetCustomsProcedureCodeReadOnly();
        /// <summary>
        /// Keys and values are both strings: a map from a caption key to the data element name to
        /// show in its place.
        /// </summary>
        void UpdateViewLabelCaptionsToUseDataElements(IDictionary<string, string> dataElementNames);
    }
}
