using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Items
{
    public partial class CtcUnloadingRemarksHouseItemView : UserControl, ICtcUnloadingRemarksHouseItemView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
