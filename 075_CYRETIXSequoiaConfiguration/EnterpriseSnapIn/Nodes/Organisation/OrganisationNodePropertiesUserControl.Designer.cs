using System.Windows.Forms;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
  public partial class OrganisationNodePropertiesUserControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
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
      components = new System.ComponentModel.Container();
      FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(default(FensaFen.UI.Editability));
      FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(default(FensaFen.UI.Editability));
      FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(default(FensaFen.UI.Editability));
      FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(default(FensaFen.UI.Editability));
      FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(default(FensaFen.UI.Editability));
      FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.SecurityObjectModel.Country), default(FensaFen.UI.Editability));
      FensaFen.UI.RegexConverter regexConverter1 = new FensaFen.UI.RegexConverter(default(FensaFen.UI.Editability));
      this.bsCountry = new System.Windows.Forms.BindingSource(this.components);
      this.txtStreet = new System.Windows.Forms.TextBox();
      this.txtStreet2 = new System.Windows.Forms.TextBox();
      this.txtCity = new System.Windows.Forms.TextBox();
      this.txtState = new System.Windows.Forms.TextBox();
      this.txtPostCode = new System.Windows.Forms.TextBox();
      this.cboCountry = new System.Windows.Forms.ComboBox();
      this.lblStreet1 = new System.Windows.Forms.Label();
      this.lblStreet2 = new System.Windows.Forms.Label();
      this.lblCity = new System.Windows.Forms.Label();
      this.lblState = new System.Windows.Forms.Label();
      this.lblPostCode = new System.Windows.Forms.Label();
      this.lblCountry = new System.Windows.Forms.Label();
      this.cbmOrganisation = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
      this.bsOrganisation = new System.Windows.Forms.BindingSource(this.components);
      this.txtTin = new System.Windows.Forms.TextBox();
      this.txtPhone = new System.Windows.Forms.TextBox();
      this.txtFax = new System.Windows.Forms.TextBox();
      this.txtOrganisationName = new System.Windows.Forms.TextBox();
      this.lblMandatoryStreetIndicator = new System.Windows.Forms.Label();
      this.lblMandatoryPostCodeIndicator = new System.Windows.Forms.Label();
      this.lblTin = new System.Windows.Forms.Label();
      this.lblPhone = new System.Windows.Forms.Label();
      this.lblFax = new System.Windows.Forms.Label();
      this.lblOrganisationName = new System.Windows.Forms.Label();
      this.lblMandatoryFieldsIndicator = new System.Windows.Forms.Label();
      this.lblMandatoryFlag = new System.Windows.Forms.Label();
      this.lblInstruction = new System.Windows.Forms.Label();
      this.lblMandatoryTinIndicator = new System.Windows.Forms.Label();
      this.cboAuthorisedForAirExportFallback = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.bsCountry)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbmOrganisation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsOrganisation)).BeginInit();
      this.SuspendLayout();
      // 
      // txtStreet
      // 
      this.txtStreet.Location = new System.Drawing.Point(125, 53);
      this.txtStreet.Name = "txtStreet";
      this.txtStreet.Size = new System.Drawing.Size(150, 20);
      this.txtStreet.TabIndex = 5;
      // 
      // txtStreet2
      // 
      this.txtStreet2.Location = new System.Drawing.Point(125, 77);
      this.txtStreet2.Name = "txtStreet2";
      this.txtStreet2.Size = new System.Drawing.Size(150, 20);
      this.txtStreet2.TabIndex = 7;
      // 
      // txtCity
      // 
      this.txtCity.Location = new System.Drawing.Point(125, 101);
      this.txtCity.Name = "txtCity";
      this.txtCity.Size = new System.Drawing.Size(150, 20);
      this.txtCity.TabIndex = 9;
      // 
      // txtState
      // 
      this.txtState.Location = new System.Drawing.Point(125, 125);
      this.txtState.Name = "txtState";
      this.txtState.Size = new System.Drawing.Size(150, 20);
      this.txtState.TabIndex = 11;
      // 
      // txtPostCode
      // 
      this.txtPostCode.Location = new System.Drawing.Point(125, 149);
      this.txtPostCode.Name = "txtPostCode";
      this.txtPostCode.Size = new System.Drawing.Size(150, 20);
      this.txtPostCode.TabIndex = 14;
      // 
      // cboCountry
      // 
      this.cboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboCountry.Location = new System.Drawing.Point(125, 173);
      this.cboCountry.Name = "cboCountry";
      this.cboCountry.Size = new System.Drawing.Size(150, 21);
      this.cboCountry.TabIndex = 16;
      // 
      // lblStreet1
      // 
      this.lblStreet1.Location = new System.Drawing.Point(8, 53);
      this.lblStreet1.Name = "lblStreet1";
      this.lblStreet1.Size = new System.Drawing.Size(100, 20);
      this.lblStreet1.TabIndex = 3;
      this.lblStreet1.Text = "Address Street1";
      this.lblStreet1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblStreet2
      // 
      this.lblStreet2.Location = new System.Drawing.Point(8, 77);
      this.lblStreet2.Name = "lblStreet2";
      this.lblStreet2.Size = new System.Drawing.Size(100, 20);
      this.lblStreet2.TabIndex = 6;
      this.lblStreet2.Text = "Address Street2";
      this.lblStreet2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblCity
      // 
      this.lblCity.Location = new System.Drawing.Point(8, 101);
      this.lblCity.Name = "lblCity";
      this.lblCity.Size = new System.Drawing.Size(100, 20);
      this.lblCity.TabIndex = 8;
      this.lblCity.Text = "Address City";
      this.lblCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblState
      // 
      this.lblState.Location = new System.Drawing.Point(8, 125);
      this.lblState.Name = "lblState";
      this.lblState.Size = new System.Drawing.Size(100, 20);
      this.lblState.TabIndex = 10;
      this.lblState.Text = "Address County";
      this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblPostCode
      // 
      this.lblPostCode.Location = new System.Drawing.Point(8, 149);
      this.lblPostCode.Name = "lblPostCode";
      this.lblPostCode.Size = new System.Drawing.Size(100, 20);
      this.lblPostCode.TabIndex = 12;
      this.lblPostCode.Text = "Address Post Code";
      this.lblPostCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblCountry
      // 
      this.lblCountry.Location = new System.Drawing.Point(8, 173);
      this.lblCountry.Name = "lblCountry";
      this.lblCountry.Size = new System.Drawing.Size(100, 21);
      this.lblCountry.TabIndex = 15;
      this.lblCountry.Text = "Address Country";
      this.lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cbmOrganisation
      // 
      this.cbmOrganisation.BindingSource = this.bsOrganisation;
      this.cbmOrganisation.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.Organisation);
      listConverter1.DisplayMember = "CountryName";
      listConverter1.ListSource = this.bsCountry;
      regexConverter1.MaxLength = 17;
      this.cbmOrganisation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet, typeof(CYRETIX.Sequoia.SecurityObjectModel.Organisation), "Address.Street1", defaultConverter1));
      this.cbmOrganisation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet2, typeof(CYRETIX.Sequoia.SecurityObjectModel.Organisation), "Address.Street2", defaultConverter2));
      this.cbmOrganisation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCity, typeof(CYRETIX.Sequoia.SecurityObjectModel.Organisation), "Address.City", defaultConverter3));
      this.cbmOrganisation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtState, typeof(CYRETIX.Sequoia.SecurityObjectModel.Organisation), "Address.State", defaultConverter4));
      this.cbmOrganisation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPostCode, typeof(CYRETIX.Sequoia.SecurityObjectModel.Organisation), "Address.PostCode", defaultConverter5));
      this.cbmOrganisation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.cboCountry, typeof(CYRETIX.Sequoia.SecurityObjectModel.Organisation), "Address.Country", listConverter1));
      this.cbmOrganisation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTin, typeof(CYRETIX.Sequoia.SecurityObjectModel.Organisation), "Eori", regexConverter1));
      this.cbmOrganisation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPhone, typeof(CYRETIX.Sequoia.SecurityObjectModel.Organisation), "Phone"));
      this.cbmOrganisation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFax, typeof(CYRETIX.Sequoia.SecurityObjectModel.Organisation), "Fax"));
      this.cbmOrganisation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOrganisationName, typeof(CYRETIX.Sequoia.SecurityObjectModel.Organisation), "OrganisationName"));
      this.bsOrganisation.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.Organisation);
      // 
      // txtTin
      // 
      this.txtTin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.txtTin.Location = new System.Drawing.Point(125, 213);
      this.txtTin.Name = "txtTin";
      this.txtTin.Size = new System.Drawing.Size(150, 20);
      this.txtTin.TabIndex = 18;
      // 
      // txtPhone
      // 
      this.txtPhone.Location = new System.Drawing.Point(125, 257);
      this.txtPhone.Name = "txtPhone";
      this.txtPhone.Size = new System.Drawing.Size(150, 20);
      this.txtPhone.TabIndex = 20;
      // 
      // txtFax
      // 
      this.txtFax.Location = new System.Drawing.Point(125, 281);
      this.txtFax.Name = "txtFax";
      this.txtFax.Size = new System.Drawing.Size(150, 20);
      this.txtFax.TabIndex = 22;
      // 
      // txtOrganisationName
      // 
      this.txtOrganisationName.Location = new System.Drawing.Point(125, 11);
      this.txtOrganisationName.Name = "txtOrganisationName";
      this.txtOrganisationName.Size = new System.Drawing.Size(244, 20);
      this.txtOrganisationName.TabIndex = 2;
      // 
      // lblMandatoryStreetIndicator
      // 
      this.lblMandatoryStreetIndicator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblMandatoryStreetIndicator.ForeColor = System.Drawing.Color.Red;
      this.lblMandatoryStreetIndicator.Location = new System.Drawing.Point(109, 56);
      this.lblMandatoryStreetIndicator.Name = "lblMandatoryStreetIndicator";
      this.lblMandatoryStreetIndicator.Size = new System.Drawing.Size(8, 13);
      this.lblMandatoryStreetIndicator.TabIndex = 4;
      this.lblMandatoryStreetIndicator.Text = "*";
      // 
      // lblMandatoryPostCodeIndicator
      // 
      this.lblMandatoryPostCodeIndicator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblMandatoryPostCodeIndicator.ForeColor = System.Drawing.Color.Red;
      this.lblMandatoryPostCodeIndicator.Location = new System.Drawing.Point(109, 152);
      this.lblMandatoryPostCodeIndicator.Name = "lblMandatoryPostCodeIndicator";
      this.lblMandatoryPostCodeIndicator.Size = new System.Drawing.Size(8, 13);
      this.lblMandatoryPostCodeIndicator.TabIndex = 13;
      this.lblMandatoryPostCodeIndicator.Text = "*";
      // 
      // lblTin
      // 
      this.lblTin.AutoSize = true;
      this.lblTin.Location = new System.Drawing.Point(8, 217);
      this.lblTin.Name = "lblTin";
      this.lblTin.Size = new System.Drawing.Size(25, 13);
      this.lblTin.TabIndex = 17;
      this.lblTin.Text = "TIN";
      this.lblTin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblPhone
      // 
      this.lblPhone.Location = new System.Drawing.Point(8, 256);
      this.lblPhone.Name = "lblPhone";
      this.lblPhone.Size = new System.Drawing.Size(100, 20);
      this.lblPhone.TabIndex = 19;
      this.lblPhone.Text = "Phone";
      this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblFax
      // 
      this.lblFax.Location = new System.Drawing.Point(8, 280);
      this.lblFax.Name = "lblFax";
      this.lblFax.Size = new System.Drawing.Size(100, 20);
      this.lblFax.TabIndex = 21;
      this.lblFax.Text = "Fax";
      this.lblFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblOrganisationName
      // 
      this.lblOrganisationName.Location = new System.Drawing.Point(8, 10);
      this.lblOrganisationName.Name = "lblOrganisationName";
      this.lblOrganisationName.Size = new System.Drawing.Size(100, 20);
      this.lblOrganisationName.TabIndex = 0;
      this.lblOrganisationName.Text = "Organisation Name";
      this.lblOrganisationName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblMandatoryFieldsIndicator
      // 
      this.lblMandatoryFieldsIndicator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblMandatoryFieldsIndicator.ForeColor = System.Drawing.Color.Red;
      this.lblMandatoryFieldsIndicator.Location = new System.Drawing.Point(109, 14);
      this.lblMandatoryFieldsIndicator.Name = "lblMandatoryFieldsIndicator";
      this.lblMandatoryFieldsIndicator.Size = new System.Drawing.Size(8, 13);
      this.lblMandatoryFieldsIndicator.TabIndex = 1;
      this.lblMandatoryFieldsIndicator.Text = "*";
      // 
      // lblMandatoryFlag
      // 
      this.lblMandatoryFlag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblMandatoryFlag.ForeColor = System.Drawing.Color.Red;
      this.lblMandatoryFlag.Location = new System.Drawing.Point(28, 325);
      this.lblMandatoryFlag.Name = "lblMandatoryFlag";
      this.lblMandatoryFlag.Size = new System.Drawing.Size(8, 13);
      this.lblMandatoryFlag.TabIndex = 32;
      this.lblMandatoryFlag.Text = "*";
      // 
      // lblInstruction
      // 
      this.lblInstruction.AutoSize = true;
      this.lblInstruction.Location = new System.Drawing.Point(40, 325);
      this.lblInstruction.Name = "lblInstruction";
      this.lblInstruction.Size = new System.Drawing.Size(128, 13);
      this.lblInstruction.TabIndex = 31;
      this.lblInstruction.Text = "indicates mandatory fields";
      // 
      // lblMandatoryTinIndicator
      // 
      this.lblMandatoryTinIndicator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblMandatoryTinIndicator.ForeColor = System.Drawing.Color.Red;
      this.lblMandatoryTinIndicator.Location = new System.Drawing.Point(109, 217);
      this.lblMandatoryTinIndicator.Name = "lblMandatoryTinIndicator";
      this.lblMandatoryTinIndicator.Size = new System.Drawing.Size(8, 13);
      this.lblMandatoryTinIndicator.TabIndex = 33;
      this.lblMandatoryTinIndicator.Text = "*";
      // 
      // cboAuthorisedForAirExportFallback
      // 
      this.cboAuthorisedForAirExportFallback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboAuthorisedForAirExportFallback.FormattingEnabled = true;
      this.cboAuthorisedForAirExportFallback.Location = new System.Drawing.Point(385, 279);
      this.cboAuthorisedForAirExportFallback.Name = "cboAuthorisedForAirExportFallback";
      this.cboAuthorisedForAirExportFallback.Size = new System.Drawing.Size(318, 21);
      this.cboAuthorisedForAirExportFallback.TabIndex = 34;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(382, 260);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(186, 13);
      this.label1.TabIndex = 35;
      this.label1.Text = "Authorised for CCS-UK export fallback";
      // 
      // OrganisationNodePropertiesUserControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.label1);
      this.Controls.Add(this.cboAuthorisedForAirExportFallback);
      this.Controls.Add(this.lblMandatoryTinIndicator);
      this.Controls.Add(this.lblMandatoryFlag);
      this.Controls.Add(this.lblInstruction);
      this.Controls.Add(this.lblMandatoryFieldsIndicator);
      this.Controls.Add(this.txtOrganisationName);
      this.Controls.Add(this.lblOrganisationName);
      this.Controls.Add(this.txtFax);
      this.Controls.Add(this.lblFax);
      this.Controls.Add(this.txtPhone);
      this.Controls.Add(this.lblPhone);
      this.Controls.Add(this.txtTin);
      this.Controls.Add(this.lblTin);
      this.Controls.Add(this.lblMandatoryPostCodeIndicator);
      this.Controls.Add(this.lblMandatoryStreetIndicator);
      this.Controls.Add(this.cboCountry);
      this.Controls.Add(this.lblCountry);
      this.Controls.Add(this.txtPostCode);
      this.Controls.Add(this.lblPostCode);
      this.Controls.Add(this.txtState);
      this.Controls.Add(this.lblState);
      this.Controls.Add(this.txtCity);
      this.Controls.Add(this.lblCity);
      this.Controls.Add(this.txtStreet2);
      this.Controls.Add(this.lblStreet2);
      this.Controls.Add(this.txtStreet);
      this.Controls.Add(this.lblStreet1);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "OrganisationNodePropertiesUserControl";
      this.Padding = new System.Windows.Forms.Padding(8);
      this.Size = new System.Drawing.Size(714, 354);
      this.Tag = "Organisation Details";
      ((System.ComponentModel.ISupportInitialize)(this.bsCountry)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbmOrganisation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsOrganisation)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private FensaFen.UI.WinForms.ControlBindingManager cbmOrganisation;
    private System.Windows.Forms.TextBox txtStreet;
    private System.Windows.Forms.TextBox txtStreet2;
    private System.Windows.Forms.TextBox txtCity;
    private System.Windows.Forms.TextBox txtState;
    private System.Windows.Forms.TextBox txtPostCode;
    private System.Windows.Forms.Label lblStreet1;
    private System.Windows.Forms.Label lblStreet2;
    private System.Windows.Forms.Label lblCity;
    private System.Windows.Forms.Label lblState;
    private System.Windows.Forms.Label lblPostCode;
    private System.Windows.Forms.ComboBox cboCountry;
    private System.Windows.Forms.BindingSource bsCountry;
    private System.Windows.Forms.Label lblCountry;
    private System.Windows.Forms.Label lblMandatoryStreetIndicator;
    private System.Windows.Forms.Label lblMandatoryPostCodeIndicator;
    private System.Windows.Forms.TextBox txtTin;
    private System.Windows.Forms.TextBox txtPhone;
    private System.Windows.Forms.TextBox txtFax;
    private System.Windows.Forms.Label lblTin;
    private System.Windows.Forms.Label lblPhone;
    private System.Windows.Forms.Label lblFax;
    private System.Windows.Forms.BindingSource bsOrganisation;
    private System.Windows.Forms.TextBox txtOrganisationName;
    private System.Windows.Forms.Label lblOrganisationName;
    private System.Windows.Forms.Label lblMandatoryFieldsIndicator;
    private System.Windows.Forms.Label lblMandatoryFlag;
    private System.Windows.Forms.Label lblInstruction;
    private System.Windows.Forms.Label lblMandatoryTinIndicator;
    private ComboBox cboAuthorisedForAirExportFallback;
    private Label label1;
  }
}
