/*
 * Dialog view contract with a write-only presenter and message text, plus calls that disable the
 * gross weight or chargeable weight option.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.ApportionCostDialog
{
    public interface IApportionCostDialogView : IViewInfoProvider
    {
        IApportionCostDialogPresenter Presenter { set; }
        string MessageText { set; }
        void DisableGrossWeightOption();
        void DisableChargeableWeightOption();
    }
}
