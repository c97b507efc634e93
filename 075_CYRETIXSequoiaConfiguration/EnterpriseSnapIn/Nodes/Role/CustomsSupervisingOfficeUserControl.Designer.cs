namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    partial class CustomsSupervisingOfficeUserControl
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
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.ListConverter listConverter7 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.SecurityObjectModel.Country), FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DefaultConverter defaultConverter6 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            this.bsCustomsSupervisingOfficeAddressCountries = new System.Windows.Forms.BindingSource(this.components);
            this.cbmCustomsWarehouseRole = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bsCustomsWarehouseRole = new System.Windows.Forms.BindingSource(this.components);
            this.txtCustomsSupervisingOfficeAddressStreet1 = new System.Windows.Forms.TextBox();
            this.txtCustomsSupervisingOfficeAddressStreet2 = new System.Windows.Forms.TextBox();
            this.txtCustomsSupervisingOfficeAddressState = new System.Windows.Forms.TextBox();
            this.txtCustomsSupervisingOfficeAddressCity = new System.Windows.Forms.TextBox();
            this.txtSupervisingOfficeAddressPostCode = new System.Windows.Forms.TextBox();
            this.cboCustomsSupervisingOfficeAddressCountry = new System.Windows.Forms.ComboBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblCustomsSupervisingOfficeAddressStreet1 = new System.Windows.Forms.Label();
            this.lblCustomsSupervisingOfficeAddressStreet2 = new System.Windows.Forms.Label();
            this.lblCustomsSupervisingOfficeAddressState = new System.Windows.Forms.Label();
            this.lblCustomsSupervisingOfficeAddressCity = new System.Windows.Forms.Label();
            this.lblCustomsSupervisingOfficeAddressPostCode = new System.Windows.Forms.Label();
            this.lblCustomsSupervisingOfficeAddressCountry = new System.Windows.Forms.Label();
            this.lblCustomsSupervisingOfficeAddress = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblMandatoryCountry = new System.Windows.Forms.Label();
            this.lblMandatoryPostCode = new System.Windows.Forms.Label();
            this.lblMandatoryStreet1Flag = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorFlag = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomsSupervisingOfficeAddressCountries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmCustomsWarehouseRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomsWarehouseRole)).BeginInit();
            this.SuspendLayout();
            // 
            // cbmCustomsWarehouseRole
            // 
            this.cbmCustomsWarehouseRole.BindingSource = this.bsCustomsWarehouseRole;
            this.cbmCustomsWarehouseRole.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRole);
            listConverter7.DisplayMember = "CountryName";
            listConverter7.ListSource = this.bsCustomsSupervisingOfficeAddressCountries;
            this.cbmCustomsWarehouseRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomsSupervisingOfficeAddressStreet1, typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRole), "Settings.CustomsOfficeAddress.Street1", defaultConverter1));
            this.cbmCustomsWarehouseRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomsSupervisingOfficeAddressStreet2, typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRole), "Settings.CustomsOfficeAddress.Street2", defaultConverter2));
            this.cbmCustomsWarehouseRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomsSupervisingOfficeAddressState, typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRole), "Settings.CustomsOfficeAddress.State", defaultConverter3));
            this.cbmCustomsWarehouseRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomsSupervisingOfficeAddressCity, typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRole), "Settings.CustomsOfficeAddress.City", defaultConverter4));
            this.cbmCustomsWarehouseRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSupervisingOfficeAddressPostCode, typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRole), "Settings.CustomsOfficeAddress.PostCode", defaultConverter5));
            this.cbmCustomsWarehouseRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.cboCustomsSupervisingOfficeAddressCountry, typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRole), "Settings.CustomsOfficeAddress.Country", listConverter7));
            this.cbmCustomsWarehouseRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNotes, typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRole), "Settings.Notes", defaultConverter6));
            // 
            // bsCustomsWarehouseRole
            // 
            this.bsCustomsWarehouseRole.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRole);
            // 
            // txtCustomsSupervisingOfficeAddressStreet1
            // 
            this.txtCustomsSupervisingOfficeAddressStreet1.Location = new System.Drawing.Point(122, 41);
            this.txtCustomsSupervisingOfficeAddressStreet1.Name = "txtCustomsSupervisingOfficeAddressStreet1";
            this.txtCustomsSupervisingOfficeAddressStreet1.Size = new System.Drawing.Size(203, 20);
            this.txtCustomsSupervisingOfficeAddressStreet1.TabIndex = 19;
            // 
            // txtCustomsSupervisingOfficeAddressStreet2
            // 
            this.txtCustomsSupervisingOfficeAddressStreet2.Location = new System.Drawing.Point(122, 67);
            this.txtCustomsSupervisingOfficeAddressStreet2.Name = "txtCustomsSupervisingOfficeAddressStreet2";
            this.txtCustomsSupervisingOfficeAddressStreet2.Size = new System.Drawing.Size(203, 20);
            this.txtCustomsSupervisingOfficeAddressStreet2.TabIndex = 21;
            // 
            // txtCustomsSupervisingOfficeAddressState
            // 
            this.txtCustomsSupervisingOfficeAddressState.Location = new System.Drawing.Point(122, 93);
            this.txtCustomsSupervisingOfficeAddressState.Name = "txtCustomsSupervisingOfficeAddressState";
            this.txtCustomsSupervisingOfficeAddressState.Size = new System.Drawing.Size(96, 20);
            this.txtCustomsSupervisingOfficeAddressState.TabIndex = 23;
            // 
            // txtCustomsSupervisingOfficeAddressCity
            // 
            this.txtCustomsSupervisingOfficeAddressCity.Location = new System.Drawing.Point(260, 93);
            this.txtCustomsSupervisingOfficeAddressCity.Name = "txtCustomsSupervisingOfficeAddressCity";
            this.txtCustomsSupervisingOfficeAddressCity.Size = new System.Drawing.Size(64, 20);
            this.txtCustomsSupervisingOfficeAddressCity.TabIndex = 25;
            // 
            // txtSupervisingOfficeAddressPostCode
            // 
            this.txtSupervisingOfficeAddressPostCode.Location = new System.Drawing.Point(122, 119);
            this.txtSupervisingOfficeAddressPostCode.Name = "txtSupervisingOfficeAddressPostCode";
            this.txtSupervisingOfficeAddressPostCode.Size = new System.Drawing.Size(64, 20);
            this.txtSupervisingOfficeAddressPostCode.TabIndex = 27;
            // 
            // cboCustomsSupervisingOfficeAddressCountry
            // 
            this.cboCustomsSupervisingOfficeAddressCountry.Location = new System.Drawing.Point(239, 119);
            this.cboCustomsSupervisingOfficeAddressCountry.Name = "cboCustomsSupervisingOfficeAddressCountry";
            this.cboCustomsSupervisingOfficeAddressCountry.Size = new System.Drawing.Size(87, 21);
            this.cboCustomsSupervisingOfficeAddressCountry.TabIndex = 29;
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(125, 164);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(201, 155);
            this.txtNotes.TabIndex = 31;
            // 
            // lblCustomsSupervisingOfficeAddressStreet1
            // 
            this.lblCustomsSupervisingOfficeAddressStreet1.AutoSize = true;
            this.lblCustomsSupervisingOfficeAddressStreet1.Location = new System.Drawing.Point(63, 44);
            this.lblCustomsSupervisingOfficeAddressStreet1.Name = "lblCustomsSupervisingOfficeAddressStreet1";
            this.lblCustomsSupervisingOfficeAddressStreet1.Size = new System.Drawing.Size(44, 13);
            this.lblCustomsSupervisingOfficeAddressStreet1.TabIndex = 18;
            this.lblCustomsSupervisingOfficeAddressStreet1.Text = "Street 1";
            this.lblCustomsSupervisingOfficeAddressStreet1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustomsSupervisingOfficeAddressStreet2
            // 
            this.lblCustomsSupervisingOfficeAddressStreet2.AutoSize = true;
            this.lblCustomsSupervisingOfficeAddressStreet2.Location = new System.Drawing.Point(63, 70);
            this.lblCustomsSupervisingOfficeAddressStreet2.Name = "lblCustomsSupervisingOfficeAddressStreet2";
            this.lblCustomsSupervisingOfficeAddressStreet2.Size = new System.Drawing.Size(44, 13);
            this.lblCustomsSupervisingOfficeAddressStreet2.TabIndex = 20;
            this.lblCustomsSupervisingOfficeAddressStreet2.Text = "Street 2";
            this.lblCustomsSupervisingOfficeAddressStreet2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustomsSupervisingOfficeAddressState
            // 
            this.lblCustomsSupervisingOfficeAddressState.AutoSize = true;
            this.lblCustomsSupervisingOfficeAddressState.Location = new System.Drawing.Point(75, 96);
            this.lblCustomsSupervisingOfficeAddressState.Name = "lblCustomsSupervisingOfficeAddressState";
            this.lblCustomsSupervisingOfficeAddressState.Size = new System.Drawing.Size(32, 13);
            this.lblCustomsSupervisingOfficeAddressState.TabIndex = 22;
            this.lblCustomsSupervisingOfficeAddressState.Text = "State";
            this.lblCustomsSupervisingOfficeAddressState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustomsSupervisingOfficeAddressCity
            // 
            this.lblCustomsSupervisingOfficeAddressCity.AutoSize = true;
            this.lblCustomsSupervisingOfficeAddressCity.Location = new System.Drawing.Point(224, 96);
            this.lblCustomsSupervisingOfficeAddressCity.Name = "lblCustomsSupervisingOfficeAddressCity";
            this.lblCustomsSupervisingOfficeAddressCity.Size = new System.Drawing.Size(24, 13);
            this.lblCustomsSupervisingOfficeAddressCity.TabIndex = 24;
            this.lblCustomsSupervisingOfficeAddressCity.Text = "City";
            this.lblCustomsSupervisingOfficeAddressCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustomsSupervisingOfficeAddressPostCode
            // 
            this.lblCustomsSupervisingOfficeAddressPostCode.AutoSize = true;
            this.lblCustomsSupervisingOfficeAddressPostCode.Location = new System.Drawing.Point(51, 122);
            this.lblCustomsSupervisingOfficeAddressPostCode.Name = "lblCustomsSupervisingOfficeAddressPostCode";
            this.lblCustomsSupervisingOfficeAddressPostCode.Size = new System.Drawing.Size(56, 13);
            this.lblCustomsSupervisingOfficeAddressPostCode.TabIndex = 26;
            this.lblCustomsSupervisingOfficeAddressPostCode.Text = "Post Code";
            this.lblCustomsSupervisingOfficeAddressPostCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustomsSupervisingOfficeAddressCountry
            // 
            this.lblCustomsSupervisingOfficeAddressCountry.AutoSize = true;
            this.lblCustomsSupervisingOfficeAddressCountry.Location = new System.Drawing.Point(187, 122);
            this.lblCustomsSupervisingOfficeAddressCountry.Name = "lblCustomsSupervisingOfficeAddressCountry";
            this.lblCustomsSupervisingOfficeAddressCountry.Size = new System.Drawing.Size(43, 13);
            this.lblCustomsSupervisingOfficeAddressCountry.TabIndex = 28;
            this.lblCustomsSupervisingOfficeAddressCountry.Text = "Country";
            this.lblCustomsSupervisingOfficeAddressCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustomsSupervisingOfficeAddress
            // 
            this.lblCustomsSupervisingOfficeAddress.AutoSize = true;
            this.lblCustomsSupervisingOfficeAddress.Location = new System.Drawing.Point(122, 15);
            this.lblCustomsSupervisingOfficeAddress.Name = "lblCustomsSupervisingOfficeAddress";
            this.lblCustomsSupervisingOfficeAddress.Size = new System.Drawing.Size(177, 13);
            this.lblCustomsSupervisingOfficeAddress.TabIndex = 17;
            this.lblCustomsSupervisingOfficeAddress.Text = "Customs Supervising Office Address";
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(72, 164);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(35, 13);
            this.lblNotes.TabIndex = 30;
            this.lblNotes.Text = "Notes";
            this.lblNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMandatoryCountry
            // 
            this.lblMandatoryCountry.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryCountry.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryCountry.Location = new System.Drawing.Point(228, 122);
            this.lblMandatoryCountry.Name = "lblMandatoryCountry";
            this.lblMandatoryCountry.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryCountry.TabIndex = 37;
            this.lblMandatoryCountry.Text = "*";
            // 
            // lblMandatoryPostCode
            // 
            this.lblMandatoryPostCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryPostCode.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryPostCode.Location = new System.Drawing.Point(106, 122);
            this.lblMandatoryPostCode.Name = "lblMandatoryPostCode";
            this.lblMandatoryPostCode.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryPostCode.TabIndex = 36;
            this.lblMandatoryPostCode.Text = "*";
            // 
            // lblMandatoryStreet1Flag
            // 
            this.lblMandatoryStreet1Flag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryStreet1Flag.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryStreet1Flag.Location = new System.Drawing.Point(106, 44);
            this.lblMandatoryStreet1Flag.Name = "lblMandatoryStreet1Flag";
            this.lblMandatoryStreet1Flag.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryStreet1Flag.TabIndex = 35;
            this.lblMandatoryStreet1Flag.Text = "*";
            // 
            // lblMandatoryIndicatorFlag
            // 
            this.lblMandatoryIndicatorFlag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorFlag.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorFlag.Location = new System.Drawing.Point(51, 333);
            this.lblMandatoryIndicatorFlag.Name = "lblMandatoryIndicatorFlag";
            this.lblMandatoryIndicatorFlag.Size = new System.Drawing.Size(9, 13);
            this.lblMandatoryIndicatorFlag.TabIndex = 39;
            this.lblMandatoryIndicatorFlag.Text = "*";
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(63, 333);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(128, 13);
            this.lblInstruction.TabIndex = 38;
            this.lblInstruction.Text = "indicates mandatory fields";
            // 
            // CustomsSupervisingOfficeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMandatoryIndicatorFlag);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblMandatoryCountry);
            this.Controls.Add(this.lblMandatoryPostCode);
            this.Controls.Add(this.lblMandatoryStreet1Flag);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.lblCustomsSupervisingOfficeAddress);
            this.Controls.Add(this.cboCustomsSupervisingOfficeAddressCountry);
            this.Controls.Add(this.lblCustomsSupervisingOfficeAddressCountry);
            this.Controls.Add(this.txtSupervisingOfficeAddressPostCode);
            this.Controls.Add(this.lblCustomsSupervisingOfficeAddressPostCode);
            this.Controls.Add(this.txtCustomsSupervisingOfficeAddressCity);
            this.Controls.Add(this.lblCustomsSupervisingOfficeAddressCity);
            this.Controls.Add(this.txtCustomsSupervisingOfficeAddressState);
            this.Controls.Add(this.lblCustomsSupervisingOfficeAddressState);
            this.Controls.Add(this.txtCustomsSupervisingOfficeAddressStreet2);
            this.Controls.Add(this.lblCustomsSupervisingOfficeAddressStreet2);
            this.Controls.Add(this.txtCustomsSupervisingOfficeAddressStreet1);
            this.Controls.Add(this.lblCustomsSupervisingOfficeAddressStreet1);
            this.Name = "CustomsSupervisingOfficeUserControl";
            this.Tag = "Supervising Office";
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomsSupervisingOfficeAddressCountries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmCustomsWarehouseRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomsWarehouseRole)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FensaFen.UI.WinForms.ControlBindingManager cbmCustomsWarehouseRole;
        private System.Windows.Forms.TextBox txtCustomsSupervisingOfficeAddressStreet1;
        private System.Windows.Forms.TextBox txtCustomsSupervisingOfficeAddressStreet2;
        private System.Windows.Forms.TextBox txtCustomsSupervisingOfficeAddressState;
        private System.Windows.Forms.TextBox txtCustomsSupervisingOfficeAddressCity;
        private System.Windows.Forms.TextBox txtSupervisingOfficeAddressPostCode;
        private System.Windows.Forms.ComboBox cboCustomsSupervisingOfficeAddressCountry;
        private System.Windows.Forms.BindingSource bsCustomsSupervisingOfficeAddressCountries;
        private System.Windows.Forms.Label lblCustomsSupervisingOfficeAddressStreet1;
        private System.Windows.Forms.Label lblCustomsSupervisingOfficeAddressStreet2;
        private System.Windows.Forms.Label lblCustomsSupervisingOfficeAddressState;
        private System.Windows.Forms.Label lblCustomsSupervisingOfficeAddressCity;
        private System.Windows.Forms.Label lblCustomsSupervisingOfficeAddressPostCode;
        private System.Windows.Forms.Label lblCustomsSupervisingOfficeAddressCountry;
        private System.Windows.Forms.Label lblCustomsSupervisingOfficeAddress;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.BindingSource bsCustomsWarehouseRole;
        private System.Windows.Forms.Label lblMandatoryCountry;
        private System.Windows.Forms.Label lblMandatoryPostCode;
        private System.Windows.Forms.Label lblMandatoryStreet1Flag;
        private System.Windows.Forms.Label lblMandatoryIndicatorFlag;
        private System.Windows.Forms.Label lblInstruction;


    }
}
