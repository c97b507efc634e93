/*
 * Contract the presenter uses to drive the offline import declaration editor: it binds a view
 * object, switches controls between editable and read-only, and renames labels from a data element
 * dictionary.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration.Contracts
{
    public interface ICdsOfflineImportDeclarationView : IBaseAsynchronousDataView
    {
        bool Validate();
        /// <summary>
        /// Rebinds all controls, so it may be called again with a new view object.
        /// </summary>
        void SetBindingSource(CdsOfflineImportDeclarationViewObject viewObject);
        void ToggleAgentReferenceBranchControls(bool isEnabled);
        void SetMovementReferenceNumberControlEditability(bool editable);
        void SetWarehouseControlsEditability(bool editable);
        void SetCustomsProcedureCodeReadOnly();
        void UpdateViewLabelCaptionsToUseDataElements(IDictionary<string, string> dataElementNames);
    }
}
