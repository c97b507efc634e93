using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalCreation
{
    partial class NctsArrivalCreationView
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
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(ProcedureType), ((FensaFen.UI.Editability)(0)));
            FensaFen.UI.ListConverter listConverter2 = new FensaFen.UI.ListConverter(typeof(NctsProfile), ((FensaFen.UI.Editability)(0)));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblProcedure = new DevExpress.XtraEditors.LabelControl();
            this.lblNctsProfile = new DevExpress.XtraEditors.LabelControl();
            this.lueProcedure = new DevExpress.XtraEditors.LookUpEdit();
            this.lueProfile = new DevExpress.XtraEditors.LookUpEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreate = new DevExpress.XtraEditors.SimpleButton();
            this.dtbJobCreation = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.cbmNctsArrival = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueProcedure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProfile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmNctsArrival)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.Controls.Add(this.lblProcedure, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblNctsProfile, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lueProcedure, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lueProfile, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(21, 71);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(434, 62);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // lblProcedure
            // 
            this.lblProcedure.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProcedure.Location = new System.Drawing.Point(44, 7);
            this.lblProcedure.Name = "lblProcedure";
            this.lblProcedure.Size = new System.Drawing.Size(53, 13);
            this.lblProcedure.TabIndex = 0;
            this.lblProcedure.Text = "Procedure:";
            // 
            // lblNctsProfile
            // 
            this.lblNctsProfile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNctsProfile.Location = new System.Drawing.Point(39, 34);
            this.lblNctsProfile.Name = "lblNctsProfile";
            this.lblNctsProfile.Size = new System.Drawing.Size(58, 13);
            this.lblNctsProfile.TabIndex = 1;
            this.lblNctsProfile.Text = "Ncts Profile:";
            // 
            // lueProcedure
            // 
            this.lueProcedure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.lueProcedure.Location = new System.Drawing.Point(103, 3);
            this.lueProcedure.Name = "lueProcedure";
            this.lueProcedure.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueProcedure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueProcedure.Properties.DropDownRows = 2;
            this.lueProcedure.Properties.ShowFooter = false;
            this.lueProcedure.Size = new System.Drawing.Size(144, 20);
            this.lueProcedure.TabIndex = 2;
            // 
            // lueProfile
            // 
            this.lueProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.tableLayoutPanel1.SetColumnSpan(this.lueProfile, 2);
            this.lueProfile.Location = new System.Drawing.Point(103, 30);
            this.lueProfile.Name = "lueProfile";
            this.lueProfile.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueProfile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueProfile.Properties.ShowFooter = false;
            this.lueProfile.Size = new System.Drawing.Size(328, 20);
            this.lueProfile.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(381, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            // 
            // btnCreate
            // 
            this.btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreate.Location = new System.Drawing.Point(300, 160);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.TabIndex = 14;
            this.btnCreate.Text = "OK";
            this.btnCreate.Click += new System.EventHandler(this.CreateButtonClickHandler);
            // 
            // dtbJobCreation
            // 
            this.dtbJobCreation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbJobCreation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbJobCreation.Description = "Create a new NCTS Arrival";
            this.dtbJobCreation.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbJobCreation.Location = new System.Drawing.Point(0, 0);
            this.dtbJobCreation.Margin = new System.Windows.Forms.Padding(4);
            this.dtbJobCreation.Name = "dtbJobCreation";
            this.dtbJobCreation.Size = new System.Drawing.Size(477, 50);
            this.dtbJobCreation.TabIndex = 2;
            this.dtbJobCreation.TabStop = false;
            this.dtbJobCreation.Title = "New NCTS Arrival";
            // 
            // cbmNctsArrival
            // 
            this.cbmNctsArrival.BoundType = typeof(NctsArrivalViewObject);
            listConverter1.ListSource = null;
            listConverter2.ListSource = null;
            this.cbmNctsArrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueProcedure, typeof(NctsArrivalViewObject), "ProcedureType", listConverter1));
            this.cbmNctsArrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueProfile, typeof(NctsArrivalViewObject), "NctsProfile", listConverter2));
            // 
            // NctsArrivalCreationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dtbJobCreation);
            this.Name = "NctsArrivalCreationView";
            this.Size = new System.Drawing.Size(477, 191);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueProcedure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProfile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmNctsArrival)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbJobCreation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblProcedure;
        private DevExpress.XtraEditors.LabelControl lblNctsProfile;
        private DevExpress.XtraEditors.LookUpEdit lueProcedure;
        private DevExpress.XtraEditors.LookUpEdit lueProfile;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnCreate;
        private FensaFen.UI.WinForms.ControlBindingManager cbmNctsArrival;
    }
}
