/*
 * Contract for one item's procedure codes with change notification. It has a CPC code and five
 * additional code slots, plus an overflow string and a bindable list of the additional codes.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes
{
    public interface IProcedureCodeItemViewObject : INotifyPropertyChanged
    {
        string CpcCode { get; set; }
        string AdditionalProcedureCode1 { get; set; }
        string AdditionalProcedureCode2 { get; set; }
        string AdditionalProcedureCode3 { get; set; }
        string AdditionalProcedureCode4 { get; set; }
        string AdditionalProcedureCode5 { get; set; }
        string ExcessAdditionalProcedureCodes { get; set; }
        BindingList<ProcedureCodeViewObject> AdditionalProcedureCodes { get; }

        void ClearAdditonalProcedureCodes();
    }
}
