namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalExceptions
{
    partial class StockRemovalExceptionsSummaryView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            cbmStockRemovalExceptions = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtStockRemovalNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtRemovalDate = new System.Windows.Forms.TextBox();
            this.memExceptionMessage = new DevExpress.XtraEditors.MemoEdit();
            this.txtStockLotNumber = new System.Windows.Forms.TextBox();
            this.txtStockNumber = new System.Windows.Forms.TextBox();
            this.tlpStockRemovalsExceptions = new System.Windows.Forms.TableLayoutPanel();
            this.lblRemovalDate = new System.Windows.Forms.Label();
            this.lblExceptionMessage = new System.Windows.Forms.Label();
            this.lblStockLotNumber = new System.Windows.Forms.Label();
            this.lblStockNumber = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cbmStockRemovalExceptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockRemovalNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memExceptionMessage.Properties)).BeginInit();
            this.tlpStockRemovalsExceptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbmStockRemovalExceptions
            // 
            this.cbmStockRemovalExceptions.BoundType = typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.StockRemovalExceptionsListViewObject);
            this.cbmStockRemovalExceptions.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStockRemovalNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.StockRemovalExceptionsListViewObject), "StockRemovalReference", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read)));
            this.cbmStockRemovalExceptions.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRemovalDate, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.StockRemovalExceptionsListViewObject), "RemovalDate", new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Read)));
            this.cbmStockRemovalExceptions.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.memExceptionMessage, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.StockRemovalExceptionsListViewObject), "ExceptionMessage", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read)));
            this.cbmStockRemovalExceptions.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStockLotNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.StockRemovalExceptionsListViewObject), "FormattedStockLotNumber", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read)));
            this.cbmStockRemovalExceptions.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStockNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.StockRemovalExceptionsListViewObject), "FormattedStockNumber", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read)));
            // 
            // txtStockRemovalNumber
            // 
            this.txtStockRemovalNumber.EditMask = "";
            this.txtStockRemovalNumber.Location = new System.Drawing.Point(3, 3);
            this.txtStockRemovalNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtStockRemovalNumber.Name = "txtStockRemovalNumber";
            this.txtStockRemovalNumber.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtStockRemovalNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.txtStockRemovalNumber.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.txtStockRemovalNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txtStockRemovalNumber.Properties.Appearance.Options.UseFont = true;
            this.txtStockRemovalNumber.Properties.Appearance.Options.UseForeColor = true;
            this.txtStockRemovalNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtStockRemovalNumber.SelectAllOnEnter = false;
            this.txtStockRemovalNumber.ShowPlaceHolders = true;
            this.txtStockRemovalNumber.Size = new System.Drawing.Size(446, 33);
            this.txtStockRemovalNumber.TabIndex = 1;
            this.txtStockRemovalNumber.TextBehavior.CueBannerText = null;
            this.txtStockRemovalNumber.UseMaskAsDisplayFormat = false;
            // 
            // txtRemovalDate
            // 
            this.txtRemovalDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemovalDate.BackColor = System.Drawing.Color.White;
            this.txtRemovalDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRemovalDate.Location = new System.Drawing.Point(143, 23);
            this.txtRemovalDate.Name = "txtRemovalDate";
            this.txtRemovalDate.Size = new System.Drawing.Size(137, 13);
            this.txtRemovalDate.TabIndex = 1;
            // 
            // memExceptionMessage
            // 
            this.memExceptionMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockRemovalsExceptions.SetColumnSpan(this.memExceptionMessage, 3);
            this.memExceptionMessage.Location = new System.Drawing.Point(426, 23);
            this.memExceptionMessage.Name = "memExceptionMessage";
            this.memExceptionMessage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.memExceptionMessage.Properties.Appearance.Options.UseBackColor = true;
            this.memExceptionMessage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tlpStockRemovalsExceptions.SetRowSpan(this.memExceptionMessage, 4);
            this.memExceptionMessage.Size = new System.Drawing.Size(374, 74);
            this.memExceptionMessage.TabIndex = 3;
            // 
            // txtStockLotNumber
            // 
            this.txtStockLotNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStockLotNumber.BackColor = System.Drawing.Color.White;
            this.txtStockLotNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStockLotNumber.Location = new System.Drawing.Point(143, 63);
            this.txtStockLotNumber.Name = "txtStockLotNumber";
            this.txtStockLotNumber.Size = new System.Drawing.Size(137, 13);
            this.txtStockLotNumber.TabIndex = 6;
            // 
            // txtStockNumber
            // 
            this.txtStockNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStockNumber.BackColor = System.Drawing.Color.White;
            this.txtStockNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStockNumber.Location = new System.Drawing.Point(143, 83);
            this.txtStockNumber.Name = "txtStockNumber";
            this.txtStockNumber.Size = new System.Drawing.Size(137, 13);
            this.txtStockNumber.TabIndex = 7;
            // 
            // tlpStockRemovalsExceptions
            // 
            this.tlpStockRemovalsExceptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockRemovalsExceptions.ColumnCount = 6;
            this.tlpStockRemovalsExceptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpStockRemovalsExceptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.50094F));
            this.tlpStockRemovalsExceptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpStockRemovalsExceptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.50094F));
            this.tlpStockRemovalsExceptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpStockRemovalsExceptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.99813F));
            this.tlpStockRemovalsExceptions.Controls.Add(this.lblRemovalDate, 0, 1);
            this.tlpStockRemovalsExceptions.Controls.Add(this.txtRemovalDate, 1, 1);
            this.tlpStockRemovalsExceptions.Controls.Add(this.lblExceptionMessage, 2, 1);
            this.tlpStockRemovalsExceptions.Controls.Add(this.memExceptionMessage, 3, 1);
            this.tlpStockRemovalsExceptions.Controls.Add(this.lblStockLotNumber, 0, 3);
            this.tlpStockRemovalsExceptions.Controls.Add(this.lblStockNumber, 0, 4);
            this.tlpStockRemovalsExceptions.Controls.Add(this.txtStockLotNumber, 1, 3);
            this.tlpStockRemovalsExceptions.Controls.Add(this.txtStockNumber, 1, 4);
            this.tlpStockRemovalsExceptions.Location = new System.Drawing.Point(3, 42);
            this.tlpStockRemovalsExceptions.Name = "tlpStockRemovalsExceptions";
            this.tlpStockRemovalsExceptions.RowCount = 6;
            this.tlpStockRemovalsExceptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockRemovalsExceptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockRemovalsExceptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockRemovalsExceptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockRemovalsExceptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockRemovalsExceptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpStockRemovalsExceptions.Size = new System.Drawing.Size(803, 113);
            this.tlpStockRemovalsExceptions.TabIndex = 2;
            // 
            // lblRemovalDate
            // 
            this.lblRemovalDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRemovalDate.AutoSize = true;
            this.lblRemovalDate.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblRemovalDate.Location = new System.Drawing.Point(59, 23);
            this.lblRemovalDate.Name = "lblRemovalDate";
            this.lblRemovalDate.Size = new System.Drawing.Size(78, 13);
            this.lblRemovalDate.TabIndex = 0;
            this.lblRemovalDate.Text = "Removal Date:";
            // 
            // lblExceptionMessage
            // 
            this.lblExceptionMessage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblExceptionMessage.AutoSize = true;
            this.lblExceptionMessage.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblExceptionMessage.Location = new System.Drawing.Point(317, 23);
            this.lblExceptionMessage.Name = "lblExceptionMessage";
            this.lblExceptionMessage.Size = new System.Drawing.Size(103, 13);
            this.lblExceptionMessage.TabIndex = 2;
            this.lblExceptionMessage.Text = "Exception Message:";
            // 
            // lblStockLotNumber
            // 
            this.lblStockLotNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStockLotNumber.AutoSize = true;
            this.lblStockLotNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblStockLotNumber.Location = new System.Drawing.Point(41, 63);
            this.lblStockLotNumber.Name = "lblStockLotNumber";
            this.lblStockLotNumber.Size = new System.Drawing.Size(96, 13);
            this.lblStockLotNumber.TabIndex = 4;
            this.lblStockLotNumber.Text = "Stock Lot Number:";
            // 
            // lblStockNumber
            // 
            this.lblStockNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStockNumber.AutoSize = true;
            this.lblStockNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblStockNumber.Location = new System.Drawing.Point(59, 83);
            this.lblStockNumber.Name = "lblStockNumber";
            this.lblStockNumber.Size = new System.Drawing.Size(78, 13);
            this.lblStockNumber.TabIndex = 5;
            this.lblStockNumber.Text = "Stock Number:";
            // 
            // StockRemovalExceptionsSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpStockRemovalsExceptions);
            this.Controls.Add(this.txtStockRemovalNumber);
            this.Name = "StockRemovalExceptionsSummaryView";
            this.Size = new System.Drawing.Size(812, 161);
            ((System.ComponentModel.ISupportInitialize)(this.cbmStockRemovalExceptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockRemovalNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memExceptionMessage.Properties)).EndInit();
            this.tlpStockRemovalsExceptions.ResumeLayout(false);
            this.tlpStockRemovalsExceptions.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private FensaFen.UI.WinForms.ControlBindingManager cbmStockRemovalExceptions;
        private Controls.WinForms.CoreControls.TextboxCore txtStockRemovalNumber;
        private System.Windows.Forms.TableLayoutPanel tlpStockRemovalsExceptions;
        private System.Windows.Forms.Label lblRemovalDate;
        private System.Windows.Forms.TextBox txtRemovalDate;
        private DevExpress.XtraEditors.MemoEdit memExceptionMessage;
        private System.Windows.Forms.Label lblExceptionMessage;
        private System.Windows.Forms.Label lblStockLotNumber;
        private System.Windows.Forms.Label lblStockNumber;
        private System.Windows.Forms.TextBox txtStockLotNumber;
        private System.Windows.Forms.TextBox txtStockNumber;
    }
}
