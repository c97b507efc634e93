namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.Simplified
{
    public partial class CdsImportSimplifiedDeclarationHeaderView
    {
        #region "Methods"

        private static void ShowPopup(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                var lookUpEdit = sender as DevExpress.XtraEditors.LookUpEdit;

                if (lookUpEdit != null && !lookUpEdit.IsPopupOpen)
                {
                    lookUpEdit.ShowPopup();
                }
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                var comboBoxEdit = sender as DevExpress.XtraEditors.ComboBoxEdit;

                if (comboBoxEdit != null)
                {
                    if (!comboBoxEdit.IsPopupOpen)
                    {
                        comboBoxEdit.ShowPopup();
                    }
                }
            }
        }

        private void OnComboBoxSelectedChanged(object sender, System.EventArgs e)
        {
            var comboBoxEdit = sender as DevExpress.XtraEditors.ComboBoxEdit;

            if (comboBoxEdit == null) { return; }

            if (string.IsNullOrEmpty(comboBoxEdit.Text)) { return; }

            if (comboBoxEdit.Name.Equals("cboBadge", System.StringComparison.CurrentCultureIgnoreCase))
            {
                return;
            }

            comboBoxEdit.Text = SetComboBoxValueToReturn(comboBoxEdit);
        }

        private static string SetComboBoxValueToReturn(DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit)
        {
            int length;

            if (comboBoxEdit.Name.Equals("cboTransportOnArrivalType", System.StringComparison.CurrentCultureIgnoreCase))
            {
                length = comboBoxEdit.Text.Length > 1 ? 2 : 1;
            }
            else
            {
                length = 1;
            }

            return comboBoxEdit.Text.Substring(0, length);
        }

        private void OnComboBoxValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var comboBoxEdit = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (comboBoxEdit == null || !string.IsNullOrEmpty(comboBoxEdit.Text)) { return; }

            comboBoxEdit.EditValue = null;
        }

        /// <summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void SetCustomMasks()
        {
            cboTransportOnArrivalType.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboTransportOnArrivalType.Properties.Mask.ShowPlaceHolders = false;
            cboTransportOnArrivalType.Properties.Mask.IgnoreMaskBlank = true;
            cboTransportOnArrivalType.Properties.Mask.EditMask = "([0-9]{0,2})";

            cboTransportModeAtBorder.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboTransportModeAtBorder.Properties.Mask.EditMask = "([0-9]{1})";

            cboBadge.Properties.Mask.ShowPlaceHolders = false;
            cboBadge.Properties.Mask.IgnoreMaskBlank = true;
        }

        #endregion
    }
}
