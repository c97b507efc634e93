namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    partial class AccountAddressEditorView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.chkAirwaybill = new DevExpress.XtraEditors.CheckEdit();
            this.chkDelivery = new DevExpress.XtraEditors.CheckEdit();
            this.chkCollection = new DevExpress.XtraEditors.CheckEdit();
            this.chkWarehouse = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomer = new DevExpress.XtraEditors.CheckEdit();
            this.chkInvoice = new DevExpress.XtraEditors.CheckEdit();
            this.chkConsignee = new DevExpress.XtraEditors.CheckEdit();
            this.chkShipper = new DevExpress.XtraEditors.CheckEdit();
            this.beCountryName = new DevExpress.XtraEditors.ButtonEdit();
            this.ltpControlLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblAddressType = new DevExpress.XtraEditors.LabelControl();
            this.lblStreet = new DevExpress.XtraEditors.LabelControl();
            this.lblCity = new DevExpress.XtraEditors.LabelControl();
            this.lblPostCode = new DevExpress.XtraEditors.LabelControl();
            this.lblState = new DevExpress.XtraEditors.LabelControl();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.txtStreet1 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStreet2 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStreet3 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtState = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCountryCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.chkAirlineMessaging = new DevExpress.XtraEditors.CheckEdit();
            this.chkOceanDocumentation = new DevExpress.XtraEditors.CheckEdit();
            this.cbmAccountAddress = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtTraderIdentifier = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtContactName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTelephone = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtEmail = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtFax = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.btnOk = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
            this.btnCancel = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
            this.pnlAccountContact = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.repRegexMasks = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chkAirwaybill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDelivery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConsignee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShipper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountryName.Properties)).BeginInit();
            this.ltpControlLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountryCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAirlineMessaging.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOceanDocumentation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAccountAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderIdentifier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelephone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAirwaybill
            // 
            this.chkAirwaybill.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.chkAirwaybill, 5);
            this.chkAirwaybill.Location = new System.Drawing.Point(347, 42);
            this.chkAirwaybill.Name = "chkAirwaybill";
            this.chkAirwaybill.Properties.Caption = "Air Waybill Print Address";
            this.chkAirwaybill.Size = new System.Drawing.Size(246, 19);
            this.chkAirwaybill.TabIndex = 5;
            // 
            // chkDelivery
            // 
            this.chkDelivery.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.chkDelivery, 2);
            this.chkDelivery.Location = new System.Drawing.Point(217, 42);
            this.chkDelivery.Name = "chkDelivery";
            this.chkDelivery.Properties.Caption = "Delivery";
            this.chkDelivery.Size = new System.Drawing.Size(94, 19);
            this.chkDelivery.TabIndex = 4;
            // 
            // chkCollection
            // 
            this.chkCollection.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chkCollection.Location = new System.Drawing.Point(83, 42);
            this.chkCollection.Name = "chkCollection";
            this.chkCollection.Properties.Caption = "Collection";
            this.chkCollection.Size = new System.Drawing.Size(94, 19);
            this.chkCollection.TabIndex = 3;
            // 
            // chkWarehouse
            // 
            this.chkWarehouse.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chkWarehouse.Location = new System.Drawing.Point(83, 64);
            this.chkWarehouse.Name = "chkWarehouse";
            this.chkWarehouse.Properties.Caption = "Warehouse";
            this.chkWarehouse.Size = new System.Drawing.Size(94, 19);
            this.chkWarehouse.TabIndex = 6;
            // 
            // chkCustomer
            // 
            this.chkCustomer.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.chkCustomer, 2);
            this.chkCustomer.Location = new System.Drawing.Point(217, 64);
            this.chkCustomer.Name = "chkCustomer";
            this.chkCustomer.Properties.Caption = "Customer";
            this.chkCustomer.Size = new System.Drawing.Size(94, 19);
            this.chkCustomer.TabIndex = 7;
            // 
            // chkInvoice
            // 
            this.chkInvoice.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.chkInvoice, 3);
            this.chkInvoice.Location = new System.Drawing.Point(347, 64);
            this.chkInvoice.Name = "chkInvoice";
            this.chkInvoice.Properties.Caption = "Invoice";
            this.chkInvoice.Size = new System.Drawing.Size(94, 19);
            this.chkInvoice.TabIndex = 8;
            // 
            // chkConsignee
            // 
            this.chkConsignee.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chkConsignee.Location = new System.Drawing.Point(83, 86);
            this.chkConsignee.Name = "chkConsignee";
            this.chkConsignee.Properties.Caption = "Consignee";
            this.chkConsignee.Size = new System.Drawing.Size(94, 19);
            this.chkConsignee.TabIndex = 9;
            // 
            // chkShipper
            // 
            this.chkShipper.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chkShipper.Location = new System.Drawing.Point(217, 86);
            this.chkShipper.Name = "chkShipper";
            this.chkShipper.Properties.Caption = "Shipper";
            this.chkShipper.Size = new System.Drawing.Size(64, 19);
            this.chkShipper.TabIndex = 10;
            // 
            // beCountryName
            // 
            this.beCountryName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.beCountryName, 3);
            this.beCountryName.Location = new System.Drawing.Point(397, 250);
            this.beCountryName.Name = "beCountryName";
            this.beCountryName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCountryName.Size = new System.Drawing.Size(196, 20);
            this.beCountryName.TabIndex = 25;
            this.beCountryName.TabStop = false;
            // 
            // ltpControlLayout
            // 
            this.ltpControlLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.ColumnCount = 12;
            this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.ltpControlLayout.Controls.Add(this.lblDescription, 0, 0);
            this.ltpControlLayout.Controls.Add(this.txtDescription, 2, 0);
            this.ltpControlLayout.Controls.Add(this.lblAddressType, 0, 2);
            this.ltpControlLayout.Controls.Add(this.lblStreet, 0, 7);
            this.ltpControlLayout.Controls.Add(this.lblCity, 0, 10);
            this.ltpControlLayout.Controls.Add(this.lblPostCode, 0, 11);
            this.ltpControlLayout.Controls.Add(this.lblState, 5, 10);
            this.ltpControlLayout.Controls.Add(this.lblCountry, 5, 11);
            this.ltpControlLayout.Controls.Add(this.txtStreet1, 2, 7);
            this.ltpControlLayout.Controls.Add(this.txtStreet2, 2, 8);
            this.ltpControlLayout.Controls.Add(this.txtStreet3, 2, 9);
            this.ltpControlLayout.Controls.Add(this.chkDelivery, 4, 2);
            this.ltpControlLayout.Controls.Add(this.txtCity, 2, 10);
            this.ltpControlLayout.Controls.Add(this.txtPostCode, 2, 11);
            this.ltpControlLayout.Controls.Add(this.txtState, 7, 10);
            this.ltpControlLayout.Controls.Add(this.txtCountryCode, 7, 11);
            this.ltpControlLayout.Controls.Add(this.beCountryName, 9, 11);
            this.ltpControlLayout.Controls.Add(this.chkWarehouse, 2, 3);
            this.ltpControlLayout.Controls.Add(this.chkCustomer, 4, 3);
            this.ltpControlLayout.Controls.Add(this.chkInvoice, 7, 3);
            this.ltpControlLayout.Controls.Add(this.chkShipper, 4, 4);
            this.ltpControlLayout.Controls.Add(this.chkConsignee, 2, 4);
            this.ltpControlLayout.Controls.Add(this.chkAirlineMessaging, 7, 4);
            this.ltpControlLayout.Controls.Add(this.chkCollection, 2, 2);
            this.ltpControlLayout.Controls.Add(this.chkAirwaybill, 7, 2);
            this.ltpControlLayout.Controls.Add(this.chkOceanDocumentation, 2, 5);
            this.ltpControlLayout.Location = new System.Drawing.Point(9, 57);
            this.ltpControlLayout.Name = "ltpControlLayout";
            this.ltpControlLayout.RowCount = 13;
            this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ltpControlLayout.Size = new System.Drawing.Size(596, 291);
            this.ltpControlLayout.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDescription.Location = new System.Drawing.Point(15, 7);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.txtDescription, 10);
            this.txtDescription.EditMask = "[a-zA-Z0-9 \\-]{0,200}";
            this.txtDescription.Location = new System.Drawing.Point(83, 3);
            this.txtDescription.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.Mask.EditMask = "[a-zA-Z0-9 \\-]{0,200}";
            this.txtDescription.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDescription.Properties.Mask.ShowPlaceHolders = false;
            this.txtDescription.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repRegexMasks.SetRegExMask(this.txtDescription, "AddressDescription");
            this.txtDescription.SelectAllOnEnter = true;
            this.txtDescription.ShowPlaceHolders = false;
            this.txtDescription.Size = new System.Drawing.Size(510, 20);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextBehavior.CueBannerText = null;
            this.txtDescription.TextBehavior.SelectAllOnEnter = true;
            this.txtDescription.UseMaskAsDisplayFormat = true;
            // 
            // lblAddressType
            // 
            this.lblAddressType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAddressType.Location = new System.Drawing.Point(3, 43);
            this.lblAddressType.Name = "lblAddressType";
            this.lblAddressType.Size = new System.Drawing.Size(70, 13);
            this.lblAddressType.TabIndex = 2;
            this.lblAddressType.Text = "Address Type:";
            // 
            // lblStreet
            // 
            this.lblStreet.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStreet.Location = new System.Drawing.Point(38, 146);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(34, 13);
            this.lblStreet.TabIndex = 13;
            this.lblStreet.Text = "Street:";
            // 
            // lblCity
            // 
            this.lblCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCity.Location = new System.Drawing.Point(42, 227);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(30, 13);
            this.lblCity.TabIndex = 17;
            this.lblCity.Text = "Town:";
            // 
            // lblPostCode
            // 
            this.lblPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPostCode.Location = new System.Drawing.Point(19, 254);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(53, 13);
            this.lblPostCode.TabIndex = 21;
            this.lblPostCode.Text = "Post Code:";
            // 
            // lblState
            // 
            this.lblState.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.lblState, 2);
            this.lblState.Location = new System.Drawing.Point(302, 227);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(39, 13);
            this.lblState.TabIndex = 19;
            this.lblState.Text = "County:";
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.lblCountry, 2);
            this.lblCountry.Location = new System.Drawing.Point(298, 254);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(43, 13);
            this.lblCountry.TabIndex = 23;
            this.lblCountry.Text = "Country:";
            // 
            // txtStreet1
            // 
            this.txtStreet1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.txtStreet1, 10);
            this.txtStreet1.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet1.Location = new System.Drawing.Point(83, 142);
            this.txtStreet1.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet1.Name = "txtStreet1";
            this.txtStreet1.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet1.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repRegexMasks.SetRegExMask(this.txtStreet1, "AddressDetails");
            this.txtStreet1.SelectAllOnEnter = true;
            this.txtStreet1.ShowPlaceHolders = false;
            this.txtStreet1.Size = new System.Drawing.Size(510, 20);
            this.txtStreet1.TabIndex = 14;
            this.txtStreet1.TextBehavior.CueBannerText = null;
            this.txtStreet1.TextBehavior.SelectAllOnEnter = true;
            this.txtStreet1.UseMaskAsDisplayFormat = true;
            // 
            // txtStreet2
            // 
            this.txtStreet2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.txtStreet2, 10);
            this.txtStreet2.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet2.Location = new System.Drawing.Point(83, 169);
            this.txtStreet2.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet2.Name = "txtStreet2";
            this.txtStreet2.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet2.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repRegexMasks.SetRegExMask(this.txtStreet2, "AddressDetails");
            this.txtStreet2.SelectAllOnEnter = true;
            this.txtStreet2.ShowPlaceHolders = false;
            this.txtStreet2.Size = new System.Drawing.Size(510, 20);
            this.txtStreet2.TabIndex = 15;
            this.txtStreet2.TextBehavior.CueBannerText = null;
            this.txtStreet2.TextBehavior.SelectAllOnEnter = true;
            this.txtStreet2.UseMaskAsDisplayFormat = true;
            // 
            // txtStreet3
            // 
            this.txtStreet3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.txtStreet3, 10);
            this.txtStreet3.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet3.Location = new System.Drawing.Point(83, 196);
            this.txtStreet3.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet3.Name = "txtStreet3";
            this.txtStreet3.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet3.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet3.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repRegexMasks.SetRegExMask(this.txtStreet3, "AddressDetails");
            this.txtStreet3.SelectAllOnEnter = true;
            this.txtStreet3.ShowPlaceHolders = false;
            this.txtStreet3.Size = new System.Drawing.Size(510, 20);
            this.txtStreet3.TabIndex = 16;
            this.txtStreet3.TextBehavior.CueBannerText = null;
            this.txtStreet3.TextBehavior.SelectAllOnEnter = true;
            this.txtStreet3.UseMaskAsDisplayFormat = true;
            // 
            // txtCity
            // 
            this.txtCity.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.txtCity, 3);
            this.txtCity.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCity.Location = new System.Drawing.Point(83, 223);
            this.txtCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCity.Properties.Mask.ShowPlaceHolders = false;
            this.txtCity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repRegexMasks.SetRegExMask(this.txtCity, "AddressDetails");
            this.txtCity.SelectAllOnEnter = true;
            this.txtCity.ShowPlaceHolders = false;
            this.txtCity.Size = new System.Drawing.Size(198, 20);
            this.txtCity.TabIndex = 18;
            this.txtCity.TextBehavior.CueBannerText = null;
            this.txtCity.TextBehavior.SelectAllOnEnter = true;
            this.txtCity.UseMaskAsDisplayFormat = true;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.txtPostCode, 3);
            this.txtPostCode.EditMask = "[A-Z0-9 ]{0,20}";
            this.txtPostCode.Location = new System.Drawing.Point(83, 250);
            this.txtPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Properties.Mask.EditMask = "[A-Z0-9 ]{0,20}";
            this.txtPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repRegexMasks.SetRegExMask(this.txtPostCode, "AddressPostCode");
            this.txtPostCode.SelectAllOnEnter = true;
            this.txtPostCode.ShowPlaceHolders = false;
            this.txtPostCode.Size = new System.Drawing.Size(198, 20);
            this.txtPostCode.TabIndex = 22;
            this.txtPostCode.TextBehavior.CueBannerText = null;
            this.txtPostCode.TextBehavior.SelectAllOnEnter = true;
            this.txtPostCode.UseMaskAsDisplayFormat = true;
            // 
            // txtState
            // 
            this.txtState.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.txtState, 5);
            this.txtState.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtState.Location = new System.Drawing.Point(347, 223);
            this.txtState.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtState.Name = "txtState";
            this.txtState.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtState.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtState.Properties.Mask.ShowPlaceHolders = false;
            this.txtState.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repRegexMasks.SetRegExMask(this.txtState, "AddressDetails");
            this.txtState.SelectAllOnEnter = true;
            this.txtState.ShowPlaceHolders = false;
            this.txtState.Size = new System.Drawing.Size(246, 20);
            this.txtState.TabIndex = 20;
            this.txtState.TextBehavior.CueBannerText = null;
            this.txtState.TextBehavior.SelectAllOnEnter = true;
            this.txtState.UseMaskAsDisplayFormat = true;
            // 
            // txtCountryCode
            // 
            this.txtCountryCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCountryCode.EditMask = "[a-zA-Z]{2}";
            this.txtCountryCode.Location = new System.Drawing.Point(347, 250);
            this.txtCountryCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCountryCode.Name = "txtCountryCode";
            this.txtCountryCode.Properties.Mask.EditMask = "[a-zA-Z]{2}";
            this.txtCountryCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCountryCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtCountryCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repRegexMasks.SetRegExMask(this.txtCountryCode, "CountryCode");
            this.txtCountryCode.SelectAllOnEnter = true;
            this.txtCountryCode.ShowPlaceHolders = false;
            this.txtCountryCode.Size = new System.Drawing.Size(43, 20);
            this.txtCountryCode.TabIndex = 24;
            this.txtCountryCode.TextBehavior.CueBannerText = null;
            this.txtCountryCode.TextBehavior.SelectAllOnEnter = true;
            this.txtCountryCode.UseMaskAsDisplayFormat = true;
            this.txtCountryCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTxtCountryCodeKeyDown);
            // 
            // chkAirlineMessaging
            // 
            this.chkAirlineMessaging.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.chkAirlineMessaging, 4);
            this.chkAirlineMessaging.Location = new System.Drawing.Point(347, 86);
            this.chkAirlineMessaging.Name = "chkAirlineMessaging";
            this.chkAirlineMessaging.Properties.Caption = "Airline Messaging";
            this.chkAirlineMessaging.Size = new System.Drawing.Size(128, 19);
            this.chkAirlineMessaging.TabIndex = 11;
            // 
            // chkOceanDocumentation
            // 
            this.chkOceanDocumentation.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ltpControlLayout.SetColumnSpan(this.chkOceanDocumentation, 2);
            this.chkOceanDocumentation.Location = new System.Drawing.Point(83, 108);
            this.chkOceanDocumentation.Name = "chkOceanDocumentation";
            this.chkOceanDocumentation.Properties.Caption = "Ocean Document";
            this.chkOceanDocumentation.Size = new System.Drawing.Size(128, 19);
            this.chkOceanDocumentation.TabIndex = 12;
            // 
            // cbmAccountAddress
            // 
            this.cbmAccountAddress.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "Description"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAirwaybill, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "IsAirWaybill"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkDelivery, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "IsDelivery"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkCollection, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "IsCollection"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkWarehouse, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "IsWarehouse"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkCustomer, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "IsCustomer"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkInvoice, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "IsInvoice"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkConsignee, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "IsConsignee"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkShipper, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "IsShipper"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet1, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "Street1"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet2, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "Street2"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet3, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "Street3"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCity, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "City"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtState, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "State"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPostCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "PostCode"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAirlineMessaging, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "IsAirlineMessaging"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beCountryName, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "Country.CountryName", defaultConverter1));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkOceanDocumentation, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "IsOceanDocumentation"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTraderIdentifier, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "TraderIdentifier"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtContactName, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "ContactName"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTelephone, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "Telephone"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEmail, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "Email"));
            this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFax, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "Fax"));
            // 
            // txtTraderIdentifier
            // 
            this.txtTraderIdentifier.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtTraderIdentifier, 3);
            this.txtTraderIdentifier.EditMask = "[A-Z0-9 \\-\\.]{0,35}";
            this.txtTraderIdentifier.Location = new System.Drawing.Point(83, 3);
            this.txtTraderIdentifier.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderIdentifier.Name = "txtTraderIdentifier";
            this.txtTraderIdentifier.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTraderIdentifier.Properties.Mask.EditMask = "[A-Z0-9 \\-\\.]{0,35}";
            this.txtTraderIdentifier.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderIdentifier.Properties.Mask.ShowPlaceHolders = false;
            this.txtTraderIdentifier.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTraderIdentifier.SelectAllOnEnter = true;
            this.txtTraderIdentifier.ShowPlaceHolders = false;
            this.txtTraderIdentifier.Size = new System.Drawing.Size(190, 20);
            this.txtTraderIdentifier.TabIndex = 1;
            this.txtTraderIdentifier.TextBehavior.CueBannerText = null;
            this.txtTraderIdentifier.TextBehavior.SelectAllOnEnter = true;
            this.txtTraderIdentifier.UseMaskAsDisplayFormat = true;
            // 
            // txtContactName
            // 
            this.txtContactName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtContactName, 3);
            this.txtContactName.EditMask = "[A-Z0-9 \\-\\.]{0,50}";
            this.txtContactName.Location = new System.Drawing.Point(83, 30);
            this.txtContactName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContactName.Properties.Mask.EditMask = "[A-Z0-9 \\-\\.]{0,50}";
            this.txtContactName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtContactName.Properties.Mask.ShowPlaceHolders = false;
            this.txtContactName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtContactName.SelectAllOnEnter = true;
            this.txtContactName.ShowPlaceHolders = false;
            this.txtContactName.Size = new System.Drawing.Size(190, 20);
            this.txtContactName.TabIndex = 3;
            this.txtContactName.TextBehavior.CueBannerText = null;
            this.txtContactName.TextBehavior.SelectAllOnEnter = true;
            this.txtContactName.UseMaskAsDisplayFormat = true;
            // 
            // txtTelephone
            // 
            this.txtTelephone.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtTelephone, 3);
            this.txtTelephone.EditMask = "[A-Z0-9 \\-\\.]{0,25}";
            this.txtTelephone.Location = new System.Drawing.Point(83, 58);
            this.txtTelephone.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTelephone.Properties.Mask.EditMask = "[A-Z0-9 \\-\\.]{0,25}";
            this.txtTelephone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTelephone.Properties.Mask.ShowPlaceHolders = false;
            this.txtTelephone.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTelephone.SelectAllOnEnter = true;
            this.txtTelephone.ShowPlaceHolders = false;
            this.txtTelephone.Size = new System.Drawing.Size(190, 20);
            this.txtTelephone.TabIndex = 7;
            this.txtTelephone.TextBehavior.CueBannerText = null;
            this.txtTelephone.TextBehavior.SelectAllOnEnter = true;
            this.txtTelephone.UseMaskAsDisplayFormat = true;
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtEmail, 5);
            this.txtEmail.EditMask = ".{0,50}";
            this.txtEmail.Location = new System.Drawing.Point(339, 30);
            this.txtEmail.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEmail.Properties.Mask.EditMask = ".{0,50}";
            this.txtEmail.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEmail.Properties.Mask.ShowPlaceHolders = false;
            this.txtEmail.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEmail.SelectAllOnEnter = true;
            this.txtEmail.ShowPlaceHolders = false;
            this.txtEmail.Size = new System.Drawing.Size(238, 20);
            this.txtEmail.TabIndex = 5;
            this.txtEmail.TextBehavior.CueBannerText = null;
            this.txtEmail.TextBehavior.SelectAllOnEnter = true;
            this.txtEmail.UseMaskAsDisplayFormat = true;
            // 
            // txtFax
            // 
            this.txtFax.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtFax, 5);
            this.txtFax.EditMask = "[A-Z0-9 \\-\\.]{0,25}";
            this.txtFax.Location = new System.Drawing.Point(339, 58);
            this.txtFax.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFax.Name = "txtFax";
            this.txtFax.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFax.Properties.Mask.EditMask = "[A-Z0-9 \\-\\.]{0,25}";
            this.txtFax.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFax.Properties.Mask.ShowPlaceHolders = false;
            this.txtFax.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFax.SelectAllOnEnter = true;
            this.txtFax.ShowPlaceHolders = false;
            this.txtFax.Size = new System.Drawing.Size(238, 20);
            this.txtFax.TabIndex = 9;
            this.txtFax.TextBehavior.CueBannerText = null;
            this.txtFax.TextBehavior.SelectAllOnEnter = true;
            this.txtFax.UseMaskAsDisplayFormat = true;
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 60000;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(445, 461);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(528, 461);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // pnlAccountContact
            // 
            this.pnlAccountContact.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlAccountContact.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
            this.pnlAccountContact.Description = "Enter or amend the details of the address.";
            this.pnlAccountContact.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.pnlAccountContact.Location = new System.Drawing.Point(0, 0);
            this.pnlAccountContact.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAccountContact.Name = "pnlAccountContact";
            this.pnlAccountContact.Size = new System.Drawing.Size(613, 50);
            this.pnlAccountContact.TabIndex = 0;
            this.pnlAccountContact.Title = "Account Address";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(9, 336);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(596, 114);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Air Waybill Information";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 12;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtTraderIdentifier, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtContactName, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtTelephone, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtEmail, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtFax, 7, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(580, 82);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.Location = new System.Drawing.Point(22, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(50, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Trader ID:";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl2.Location = new System.Drawing.Point(3, 34);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Contact Name:";
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl3.Location = new System.Drawing.Point(18, 61);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(54, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "Telephone:";
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl4, 2);
            this.labelControl4.Location = new System.Drawing.Point(305, 34);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(28, 13);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "Email:";
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl5, 2);
            this.labelControl5.Location = new System.Drawing.Point(311, 61);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(22, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Fax:";
            // 
            // AccountAddressEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ltpControlLayout);
            this.Controls.Add(this.pnlAccountContact);
            this.Name = "AccountAddressEditorView";
            this.Size = new System.Drawing.Size(613, 490);
            ((System.ComponentModel.ISupportInitialize)(this.chkAirwaybill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDelivery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConsignee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShipper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountryName.Properties)).EndInit();
            this.ltpControlLayout.ResumeLayout(false);
            this.ltpControlLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountryCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAirlineMessaging.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOceanDocumentation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAccountAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderIdentifier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelephone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar pnlAccountContact;
        private FensaFen.UI.WinForms.ControlBindingManager cbmAccountAddress;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider repRegexMasks;
        private System.Windows.Forms.TableLayoutPanel ltpControlLayout;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDescription;
        private DevExpress.XtraEditors.CheckEdit chkAirwaybill;
        private DevExpress.XtraEditors.CheckEdit chkCustomer;
        private DevExpress.XtraEditors.CheckEdit chkDelivery;
        private DevExpress.XtraEditors.CheckEdit chkCollection;
        private DevExpress.XtraEditors.CheckEdit chkInvoice;
        private DevExpress.XtraEditors.CheckEdit chkConsignee;
        private DevExpress.XtraEditors.CheckEdit chkWarehouse;
        private DevExpress.XtraEditors.CheckEdit chkShipper;
        private DevExpress.XtraEditors.LabelControl lblAddressType;
        private DevExpress.XtraEditors.LabelControl lblStreet;
        private DevExpress.XtraEditors.LabelControl lblCity;
        private DevExpress.XtraEditors.LabelControl lblPostCode;
        private DevExpress.XtraEditors.LabelControl lblState;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet2;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet3;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCity;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPostCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtState;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnCancel;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnOk;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCountryCode;
        private DevExpress.XtraEditors.ButtonEdit beCountryName;
        private DevExpress.XtraEditors.CheckEdit chkAirlineMessaging;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.CheckEdit chkOceanDocumentation;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTraderIdentifier;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtContactName;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTelephone;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtEmail;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFax;
    }
}
