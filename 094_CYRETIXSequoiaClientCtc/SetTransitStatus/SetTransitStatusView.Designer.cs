#pragma warning disable 1591

namespace CYRETIX.Sequoia.Client.Ctc.SetTransitStatus
{
    partial class SetTransitStatusView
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtbJobCreation = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblDetails = new DevExpress.XtraEditors.LabelControl();
            this.lblStatusToSet = new DevExpress.XtraEditors.LabelControl();
            this.meDetails = new DevExpress.XtraEditors.MemoEdit();
            this.lueStatusToSet = new DevExpress.XtraEditors.LookUpEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreate = new DevExpress.XtraEditors.SimpleButton();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueStatusToSet.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dtbJobCreation
            // 
            this.dtbJobCreation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbJobCreation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbJobCreation.Description = "Manually set the status of this transit movement, detailing the reason.";
            this.dtbJobCreation.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbJobCreation.Location = new System.Drawing.Point(0, 0);
            this.dtbJobCreation.Margin = new System.Windows.Forms.Padding(4);
            this.dtbJobCreation.Name = "dtbJobCreation";
            this.dtbJobCreation.Size = new System.Drawing.Size(349, 50);
            this.dtbJobCreation.TabIndex = 1;
            this.dtbJobCreation.TabStop = false;
            this.dtbJobCreation.Title = "Set Transit Status";
            // 
            // tlpMain
            // 
            this.tlpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 252F));
            this.tlpMain.Controls.Add(this.lblDetails, 0, 1);
            this.tlpMain.Controls.Add(this.lblStatusToSet, 0, 0);
            this.tlpMain.Controls.Add(this.meDetails, 1, 1);
            this.tlpMain.Controls.Add(this.lueStatusToSet, 1, 0);
            this.tlpMain.Location = new System.Drawing.Point(3, 52);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(338, 110);
            this.tlpMain.TabIndex = 8;
            // 
            // lblDetails
            // 
            this.lblDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblDetails.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDetails.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblDetails.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDetails.Location = new System.Drawing.Point(3, 30);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(80, 13);
            this.lblDetails.TabIndex = 4;
            this.lblDetails.Text = "Details:";
            // 
            // lblStatusToSet
            // 
            this.lblStatusToSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatusToSet.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblStatusToSet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatusToSet.Location = new System.Drawing.Point(3, 7);
            this.lblStatusToSet.Name = "lblStatusToSet";
            this.lblStatusToSet.Size = new System.Drawing.Size(80, 13);
            this.lblStatusToSet.TabIndex = 3;
            this.lblStatusToSet.Text = "Status to set:";
            // 
            // meDetails
            // 
            this.meDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.meDetails.Location = new System.Drawing.Point(89, 30);
            this.meDetails.Name = "meDetails";
            this.meDetails.Properties.MaxLength = 512;
            this.meDetails.Size = new System.Drawing.Size(246, 77);
            this.meDetails.TabIndex = 12;
            this.meDetails.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/descriptionOfGoods";
            // 
            // lueStatusToSet
            // 
            this.lueStatusToSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lueStatusToSet.EditValue = "";
            this.lueStatusToSet.Location = new System.Drawing.Point(89, 3);
            this.lueStatusToSet.Name = "lueStatusToSet";
            this.lueStatusToSet.Properties.Appearance.Options.UseTextOptions = true;
            this.lueStatusToSet.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lueStatusToSet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueStatusToSet.Properties.NullText = "";
            this.lueStatusToSet.Properties.PopupFormMinSize = new System.Drawing.Size(70, 25);
            this.lueStatusToSet.Properties.PopupWidth = 25;
            this.lueStatusToSet.Size = new System.Drawing.Size(246, 20);
            this.lueStatusToSet.TabIndex = 2;
            this.lueStatusToSet.Tag = "TransitOperation/declarationType";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(266, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            // 
            // btnCreate
            // 
            this.btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreate.Location = new System.Drawing.Point(184, 168);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.TabIndex = 9;
            this.btnCreate.Text = "OK";
            // 
            // SetTransitStatusView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.dtbJobCreation);
            this.Name = "SetTransitStatusView";
            this.Size = new System.Drawing.Size(349, 199);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueStatusToSet.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.WinForms.DialogTitleBar dtbJobCreation;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private DevExpress.XtraEditors.LabelControl lblDetails;
        private DevExpress.XtraEditors.LabelControl lblStatusToSet;
        private DevExpress.XtraEditors.MemoEdit meDetails;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnCreate;
        private DevExpress.XtraEditors.LookUpEdit lueStatusToSet;
    }
}

#pragma warning restore 1591
