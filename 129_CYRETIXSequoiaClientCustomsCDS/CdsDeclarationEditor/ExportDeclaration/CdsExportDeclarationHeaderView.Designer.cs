using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Client.Customs.CDS.Constants;
using CYRETIX.Sequoia.Controls;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration
{
    partial class CdsExportDeclarationHeaderView
    {
        /// <summary>
        /// OnTextBox Validating
        /// </summary>
        private void OnTextBoxValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var tbCtl = sender as TextboxCore;

            if (tbCtl == null || !string.IsNullOrEmpty(tbCtl.Text))
                return;

            tbCtl.EditValue = null;
        }

        /// <summary>
        /// OnComboBox Validating
        /// </summary>
        private void OnComboBoxValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var combo = sender as ComboBoxEdit;

            if (combo == null || !string.IsNullOrEmpty(combo.Text))
                return;

            combo.EditValue = null;
        }


        private void OnComboBoxSelectedChanged(object sender, EventArgs e)
        {
            var cbo = sender as ComboBoxEdit;
            if(cbo == null)
                return;

            if (string.IsNullOrEmpty(cbo.Text))
                return;

            // s17的badge在選擇的時候要顯示badge+手冊名稱
            if (cbo.Name.Equals("cboBadge", StringComparison.CurrentCultureIgnoreCase))
                return;

            cbo.Text = SetComboBoxValueToReturn(cbo);
        }

        private void OnPopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ComboBoxEdit combo = (ComboBoxEdit)sender;

            object store = typeof(RepositoryItem).GetProperty("PropertyStore",
                       BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(combo.Properties, null);
            var propertyStore = (System.Collections.Specialized.HybridDictionary)store;
            if (propertyStore != null)
                propertyStore["ComboPopupSize"] = new Size(500, 170);
        }

        private void ShowAncillaryChargesExplanation(object sender, EventArgs e)
        {
            m_Presenter.ShowAncillaryChargesExplanationCommand.Execute(null);
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        /// <summary>
        /// 下拉的時候顯示Popup
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">KeyEventArgs.</param>
        private static void ShowPopup(object sender, KeyEventArgs e)
        {
            //Lookup的時候
            if (e.KeyCode == Keys.Down)
            {
                var control = sender as LookUpEdit;
                if (control != null && !(control.IsPopupOpen))
                {
                    control.ShowPopup();
                    return;
                }
            }
            //ComboBox
            if (e.KeyCode != Keys.Down)
                return;

            var cbb = sender as ComboBoxEdit;
            if (cbb == null)
                return;
            if (!cbb.IsPopupOpen)
                cbb.ShowPopup();
        }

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
    }
}
