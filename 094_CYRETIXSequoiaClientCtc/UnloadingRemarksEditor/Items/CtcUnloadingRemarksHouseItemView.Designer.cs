using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Items
{
    public partial class CtcUnloadingRemarksHouseItemView : UserControl, ICtcUnloadingRemarksHouseItemView
    {
        // components, Dispose: built from UnloadingRemarksEditor/Items/CtcConsignmentItemView.Designer.cs

        /// <summary>
        ///     Validates the controls of the view.
        /// </summary>
        /// <returns>True when validation succeeded</returns>
        bool ICtcUnloadingRemarksHouseItemView.Validate()
        {
            return Validate();
        }
    }
}
