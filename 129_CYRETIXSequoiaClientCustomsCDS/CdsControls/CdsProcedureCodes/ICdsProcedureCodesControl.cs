/*
 * Flags naming five additional procedure code slots, plus the view contract for the procedure code
 * control. The control covers binding, validation, slot enabling, read-only toggling and teardown.
 */
using System;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes
{
    /// <summary>
    /// The five slots take bits 1, 2, 4, 8 and 16, so All is 31. Combine slots with OR; for
    /// example, slots 2 and 5 give 2 | 16 = 18.
    /// </summary>
    [Flags]
    public enum AdditionalProcedureCodeIdentifierEnum
    {
        None = 0,
        AdditionalProcedureCode1 = 1,
        AdditionalProcedureCode2 = 2,
        AdditionalProcedureCode3 = 4,
        AdditionalProcedureCode4 = 8,
        AdditionalProcedureCode5 = 16,
        All = AdditionalProcedureCode1 | AdditionalProcedureCode2 | AdditionalProcedureCode3 | AdditionalProcedureCode4 | AdditionalProcedureCode5
    }

    public interface ICdsProcedureCodesControl
    {
        void SetPresenter(ICdsProcedureCodesPresenter presenter);
        bool Validate();
        /// <summary>
        /// Binds to the same host item view object type as the commodity code control.
        /// </summary>
        void SetBindingSource(IHostImportExportItemsViewObject viewObject);
        void EnableAdditionalProcedureCodeControls(AdditionalProcedureCodeIdentifierEnum identifier);
        void ToggleReadOnlyState(bool isEditable);
        void TearDown();
    }
}
