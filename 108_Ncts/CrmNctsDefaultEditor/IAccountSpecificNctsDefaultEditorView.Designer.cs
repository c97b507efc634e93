using System.Windows.Forms;
using FensaFen.UI.WinForms;
using System.ComponentModel;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Ncts.CrmNctsDefaultEditor
{
    partial class AccountSpecificNctsDefaultEditorView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private FensaFen.UI.WinForms.ControlBindingManager cbmNctsCrmDefaults;
        private System.Windows.Forms.TableLayoutPanel tlpDefaultingControls;
        private RegExMaskExtenderProvider regExMask;
        private DevExpress.XtraEditors.CheckEdit chkIsMovementPrincipal;
        private DevExpress.XtraEditors.LabelControl lblTin;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTin;
        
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpDefaultingControls = new System.Windows.Forms.TableLayoutPanel();
            this.lblTin = new DevExpress.XtraEditors.LabelControl();
            this.txtTin = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.chkIsMovementPrincipal = new DevExpress.XtraEditors.CheckEdit();
            this.regExMask = new RegExMaskExtenderProvider();
            this.cbmNctsCrmDefaults = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.tlpDefaultingControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsMovementPrincipal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmNctsCrmDefaults)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpDefaultingControls
            // 
            this.tlpDefaultingControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDefaultingControls.ColumnCount = 5;
            this.tlpDefaultingControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpDefaultingControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 243F));
            this.tlpDefaultingControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpDefaultingControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpDefaultingControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDefaultingControls.Controls.Add(this.chkIsMovementPrincipal, 1, 0);
            this.tlpDefaultingControls.Controls.Add(this.lblTin, 0, 1);
            this.tlpDefaultingControls.Controls.Add(this.txtTin, 1, 1);
            this.tlpDefaultingControls.Location = new System.Drawing.Point(4, 10);
            this.tlpDefaultingControls.Margin = new System.Windows.Forms.Padding(4);
            this.tlpDefaultingControls.Name = "tlpDefaultingControls";
            this.tlpDefaultingControls.RowCount = 3;
            this.tlpDefaultingControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpDefaultingControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpDefaultingControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpDefaultingControls.Size = new System.Drawing.Size(745, 95);
            this.tlpDefaultingControls.TabIndex = 0;
            // 
            // lblTin
            // 
            this.lblTin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTin.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblTin.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblTin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTin.Location = new System.Drawing.Point(4, 38);
            this.lblTin.Margin = new System.Windows.Forms.Padding(4);
            this.lblTin.Name = "lblTin";
            this.lblTin.Size = new System.Drawing.Size(152, 41);
            this.lblTin.TabIndex = 1;
            this.lblTin.Text = "Caption defined in code";
            // 
            // txtTin
            // 
            this.txtTin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTin.EditMask = "[A-Z0-9]{1,17}";
            this.txtTin.Location = new System.Drawing.Point(164, 38);
            this.txtTin.Margin = new System.Windows.Forms.Padding(4);
            this.txtTin.MaskType = MaskType.RegEx;
            this.txtTin.Name = "txtTin";
            this.txtTin.Properties.Mask.EditMask = "[A-Z0-9]{1,17}";
            this.txtTin.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtTin.Properties.Mask.ShowPlaceHolders = false;
            this.txtTin.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMask.SetRegExMask(this.txtTin, "NctsTraderIdentityNumber");
            this.txtTin.SelectAllOnEnter = false;
            this.txtTin.ShowPlaceHolders = false;
            this.txtTin.Size = new System.Drawing.Size(235, 22);
            this.txtTin.TabIndex = 2;
            this.txtTin.TextBehavior.CueBannerText = null;
            this.txtTin.UseMaskAsDisplayFormat = true;
            // 
            // chkIsMovementPrincipal
            // 
            this.chkIsMovementPrincipal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpDefaultingControls.SetColumnSpan(this.chkIsMovementPrincipal, 3);
            this.chkIsMovementPrincipal.Location = new System.Drawing.Point(164, 6);
            this.chkIsMovementPrincipal.Margin = new System.Windows.Forms.Padding(4);
            this.chkIsMovementPrincipal.Name = "chkIsMovementPrincipal";
            this.chkIsMovementPrincipal.Properties.Caption = "Default to Principal on NCTS Movement";
            this.chkIsMovementPrincipal.Size = new System.Drawing.Size(288, 21);
            this.chkIsMovementPrincipal.TabIndex = 0;
            // 
            // cbmNctsCrmDefaults
            // 
            this.cbmNctsCrmDefaults.BoundType = typeof(CrmNctsDefaultEditorViewObject);
            this.cbmNctsCrmDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkIsMovementPrincipal, typeof(CrmNctsDefaultEditorViewObject), "IsMovementPrincipal"));
            this.cbmNctsCrmDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTin, typeof(CrmNctsDefaultEditorViewObject), "SenderEori"));
            // 
            // AccountSpecificNctsDefaultEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpDefaultingControls);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AccountSpecificNctsDefaultEditorView";
            this.Size = new System.Drawing.Size(765, 289);
            this.tlpDefaultingControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkIsMovementPrincipal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmNctsCrmDefaults)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
