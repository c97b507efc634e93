using System.Windows.Forms;
using CYRETIX.Sequoia.Server.Installer.Controls;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.OrganisationTask
{
    partial class OrganisationView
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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.btnUpdateOrganisation = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixSimpleButton();
            this.txtOrganisationName = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixTextEdit();
            this.txtCountryDescription = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixTextEdit();
            this.lblOrganisationName = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixLabelControl();
            this.lblFax = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixLabelControl();
            this.lblStreet1 = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixLabelControl();
            this.txtFax = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixTextEdit();
            this.txtStreet1 = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixTextEdit();
            this.lblPhone = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixLabelControl();
            this.txtStreet2 = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixTextEdit();
            this.txtPhone = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixTextEdit();
            this.txtCity = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixTextEdit();
            this.lblEori = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixLabelControl();
            this.lblCity = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixLabelControl();
            this.txtEori = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixTextEdit();
            this.txtCounty = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixTextEdit();
            this.lblCountry = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixLabelControl();
            this.lblCounty = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixLabelControl();
            this.beCountry = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixButtonEdit();
            this.txtPostCode = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixTextEdit();
            this.lblPostCode = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixLabelControl();
            this.lblOrganisationNameMandatoryIndicator = new System.Windows.Forms.Label();
            this.lblEoriMandatoryIndicator = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrganisationName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountryDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEori.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCounty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnUpdateOrganisation
            // 
            this.btnUpdateOrganisation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpdateOrganisation.Image = global::CYRETIX.Sequoia.Server.Installer.Properties.Resources.DatabaseEdit;
            this.btnUpdateOrganisation.Location = new System.Drawing.Point(3, 505);
            this.btnUpdateOrganisation.Name = "btnUpdateOrganisation";
            this.btnUpdateOrganisation.Size = new System.Drawing.Size(138, 52);
            this.btnUpdateOrganisation.TabIndex = 22;
            this.btnUpdateOrganisation.Text = "Update \r\nOrganisation";
            this.btnUpdateOrganisation.Click += new System.EventHandler(this.OnUpdateOrganisationClick);
            // 
            // txtOrganisationName
            // 
            this.txtOrganisationName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrganisationName.Location = new System.Drawing.Point(189, 129);
            this.txtOrganisationName.Name = "txtOrganisationName";
            this.txtOrganisationName.Properties.MaxLength = 50;
            this.txtOrganisationName.Size = new System.Drawing.Size(314, 20);
            this.txtOrganisationName.TabIndex = 1;
            // 
            // txtCountryDescription
            // 
            this.txtCountryDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCountryDescription.EditValue = "Great Britain";
            this.txtCountryDescription.Location = new System.Drawing.Point(253, 288);
            this.txtCountryDescription.Name = "txtCountryDescription";
            this.txtCountryDescription.Properties.ReadOnly = true;
            this.txtCountryDescription.Size = new System.Drawing.Size(250, 20);
            this.txtCountryDescription.TabIndex = 14;
            // 
            // lblOrganisationName
            // 
            this.lblOrganisationName.Location = new System.Drawing.Point(88, 132);
            this.lblOrganisationName.Name = "lblOrganisationName";
            this.lblOrganisationName.Size = new System.Drawing.Size(95, 13);
            this.lblOrganisationName.TabIndex = 0;
            this.lblOrganisationName.Text = "Organisation Name:";
            // 
            // lblFax
            // 
            this.lblFax.Location = new System.Drawing.Point(161, 369);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(22, 13);
            this.lblFax.TabIndex = 20;
            this.lblFax.Text = "Fax:";
            // 
            // lblStreet1
            // 
            this.lblStreet1.Location = new System.Drawing.Point(149, 161);
            this.lblStreet1.Name = "lblStreet1";
            this.lblStreet1.Size = new System.Drawing.Size(34, 13);
            this.lblStreet1.TabIndex = 3;
            this.lblStreet1.Text = "Street:";
            // 
            // txtFax
            // 
            this.txtFax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFax.Location = new System.Drawing.Point(189, 366);
            this.txtFax.Name = "txtFax";
            this.txtFax.Properties.MaxLength = 50;
            this.txtFax.Size = new System.Drawing.Size(314, 20);
            this.txtFax.TabIndex = 21;
            // 
            // txtStreet1
            // 
            this.txtStreet1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStreet1.Location = new System.Drawing.Point(189, 158);
            this.txtStreet1.Name = "txtStreet1";
            this.txtStreet1.Properties.MaxLength = 50;
            this.txtStreet1.Size = new System.Drawing.Size(314, 20);
            this.txtStreet1.TabIndex = 4;
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(149, 343);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(34, 13);
            this.lblPhone.TabIndex = 18;
            this.lblPhone.Text = "Phone:";
            // 
            // txtStreet2
            // 
            this.txtStreet2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStreet2.Location = new System.Drawing.Point(189, 184);
            this.txtStreet2.Name = "txtStreet2";
            this.txtStreet2.Properties.MaxLength = 50;
            this.txtStreet2.Size = new System.Drawing.Size(314, 20);
            this.txtStreet2.TabIndex = 5;
            // 
            // txtPhone
            // 
            this.txtPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPhone.Location = new System.Drawing.Point(189, 340);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Properties.MaxLength = 50;
            this.txtPhone.Size = new System.Drawing.Size(314, 20);
            this.txtPhone.TabIndex = 19;
            // 
            // txtCity
            // 
            this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCity.Location = new System.Drawing.Point(189, 210);
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.MaxLength = 50;
            this.txtCity.Size = new System.Drawing.Size(314, 20);
            this.txtCity.TabIndex = 7;
            // 
            // lblEori
            // 
            this.lblEori.Location = new System.Drawing.Point(154, 317);
            this.lblEori.Name = "lblEori";
            this.lblEori.Size = new System.Drawing.Size(29, 13);
            this.lblEori.TabIndex = 15;
            this.lblEori.Text = "EORI:";
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(159, 213);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(23, 13);
            this.lblCity.TabIndex = 6;
            this.lblCity.Text = "City:";
            // 
            // txtEori
            // 
            this.txtEori.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEori.Location = new System.Drawing.Point(189, 314);
            this.txtEori.Name = "txtEori";
            this.txtEori.Properties.MaxLength = 17;
            this.txtEori.Size = new System.Drawing.Size(124, 20);
            this.txtEori.TabIndex = 16;
            // 
            // txtCounty
            // 
            this.txtCounty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCounty.Location = new System.Drawing.Point(189, 236);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Properties.MaxLength = 50;
            this.txtCounty.Size = new System.Drawing.Size(314, 20);
            this.txtCounty.TabIndex = 9;
            // 
            // lblCountry
            // 
            this.lblCountry.Location = new System.Drawing.Point(140, 291);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(43, 13);
            this.lblCountry.TabIndex = 12;
            this.lblCountry.Text = "Country:";
            // 
            // lblCounty
            // 
            this.lblCounty.Location = new System.Drawing.Point(143, 239);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(39, 13);
            this.lblCounty.TabIndex = 8;
            this.lblCounty.Text = "County:";
            // 
            // beCountry
            // 
            this.beCountry.EditValue = "GB";
            this.beCountry.Location = new System.Drawing.Point(189, 288);
            this.beCountry.Name = "beCountry";
            this.beCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, false, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.beCountry.Properties.ReadOnly = true;
            this.beCountry.Size = new System.Drawing.Size(58, 20);
            this.beCountry.TabIndex = 13;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPostCode.Location = new System.Drawing.Point(189, 262);
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Properties.MaxLength = 20;
            this.txtPostCode.Size = new System.Drawing.Size(124, 20);
            this.txtPostCode.TabIndex = 11;
            // 
            // lblPostCode
            // 
            this.lblPostCode.Location = new System.Drawing.Point(130, 265);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(53, 13);
            this.lblPostCode.TabIndex = 10;
            this.lblPostCode.Text = "Post Code:";
            // 
            // lblOrganisationNameMandatoryIndicator
            // 
            this.lblOrganisationNameMandatoryIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrganisationNameMandatoryIndicator.AutoSize = true;
            this.lblOrganisationNameMandatoryIndicator.ForeColor = System.Drawing.Color.Red;
            this.lblOrganisationNameMandatoryIndicator.Location = new System.Drawing.Point(509, 132);
            this.lblOrganisationNameMandatoryIndicator.Name = "lblOrganisationNameMandatoryIndicator";
            this.lblOrganisationNameMandatoryIndicator.Size = new System.Drawing.Size(11, 13);
            this.lblOrganisationNameMandatoryIndicator.TabIndex = 2;
            this.lblOrganisationNameMandatoryIndicator.Text = "*";
            // 
            // lblEoriMandatoryIndicator
            // 
            this.lblEoriMandatoryIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEoriMandatoryIndicator.AutoSize = true;
            this.lblEoriMandatoryIndicator.ForeColor = System.Drawing.Color.Red;
            this.lblEoriMandatoryIndicator.Location = new System.Drawing.Point(319, 314);
            this.lblEoriMandatoryIndicator.Name = "lblEoriMandatoryIndicator";
            this.lblEoriMandatoryIndicator.Size = new System.Drawing.Size(11, 13);
            this.lblEoriMandatoryIndicator.TabIndex = 17;
            this.lblEoriMandatoryIndicator.Text = "*";
            // 
            // OrganisationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblEoriMandatoryIndicator);
            this.Controls.Add(this.lblOrganisationNameMandatoryIndicator);
            this.Controls.Add(this.txtOrganisationName);
            this.Controls.Add(this.txtCountryDescription);
            this.Controls.Add(this.lblOrganisationName);
            this.Controls.Add(this.lblFax);
            this.Controls.Add(this.lblStreet1);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.txtStreet1);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtStreet2);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.lblEori);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.txtEori);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.beCountry);
            this.Controls.Add(this.txtPostCode);
            this.Controls.Add(this.lblPostCode);
            this.Controls.Add(this.btnUpdateOrganisation);
            this.Name = "OrganisationView";
            this.Size = new System.Drawing.Size(630, 561);
            ((System.ComponentModel.ISupportInitialize)(this.txtOrganisationName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountryDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEori.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCounty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CyretixSimpleButton btnUpdateOrganisation;
        private CyretixTextEdit txtOrganisationName;
        private CyretixTextEdit txtCountryDescription;
        private CyretixLabelControl lblOrganisationName;
        private CyretixLabelControl lblFax;
        private CyretixLabelControl lblStreet1;
        private CyretixTextEdit txtFax;
        private CyretixTextEdit txtStreet1;
        private CyretixLabelControl lblPhone;
        private CyretixTextEdit txtStreet2;
        private CyretixTextEdit txtPhone;
        private CyretixTextEdit txtCity;
        private CyretixLabelControl lblEori;
        private CyretixLabelControl lblCity;
        private CyretixTextEdit txtEori;
        private CyretixTextEdit txtCounty;
        private CyretixLabelControl lblCountry;
        private CyretixLabelControl lblCounty;
        private CyretixButtonEdit beCountry;
        private CyretixTextEdit txtPostCode;
        private CyretixLabelControl lblPostCode;
        private Label lblOrganisationNameMandatoryIndicator;
        private Label lblEoriMandatoryIndicator;
    }
}
