/*
 * Modal dialog presenter contract for apportioning a cost. Callers can disable the gross weight or
 * chargeable weight option and give the text explaining why; the view reports which of three
 * options was picked.
 */
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.ApportionCostDialog
{
    public interface IApportionCostDialogPresenter : IModalDialogPresenter
    {
        bool DisableApportionmentByGrossWeight { set; }
        string GrossWeightApportionmentNotAvailableText { set; }
        void GrossWeightOptionSelected();
        void DistributeEquallyOptionSelected();
        bool DisableApportionmentByChargeableWeight { set; }
        string ChargeableWeightApportionmentNotAvailableText { set; }
        void ChargeableWeightOptionSelected();
    }
}
