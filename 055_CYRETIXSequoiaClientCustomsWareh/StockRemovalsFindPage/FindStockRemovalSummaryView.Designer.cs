namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalsFindPage
{
	partial class FindStockRemovalSummaryView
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
			if (disposing && components != null)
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
			FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
			FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
			FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Never);
			FensaFen.UI.NumericConverter numericConverter1 = new FensaFen.UI.NumericConverter(typeof(decimal), FensaFen.UI.Editability.Never);
			FensaFen.UI.DateConverter dateConverter2 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Never);
			FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
			FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
			FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
			FensaFen.UI.DefaultConverter defaultConverter6 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
			FensaFen.UI.DateConverter dateConverter3 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Never);
			FensaFen.UI.DefaultConverter defaultConverter7 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
			FensaFen.UI.DefaultConverter defaultConverter8 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
			FensaFen.UI.DefaultConverter defaultConverter9 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
			this.txtRemovalReference = new System.Windows.Forms.TextBox();
			this.txtRemovalDate = new System.Windows.Forms.TextBox();
			this.txtQuantity = new System.Windows.Forms.TextBox();
			this.txtCreated = new System.Windows.Forms.TextBox();
			this.txtCustomerReference = new System.Windows.Forms.TextBox();
			this.txtCpc = new System.Windows.Forms.TextBox();
			this.txtRemovalCustomer = new System.Windows.Forms.TextBox();
			this.txtFinalised = new System.Windows.Forms.TextBox();
			this.txtOwner = new System.Windows.Forms.TextBox();
			this.txtEntryNumber = new System.Windows.Forms.TextBox();
			this.txtMrn = new System.Windows.Forms.TextBox();
			this.tlpStockRemovalSummary = new System.Windows.Forms.TableLayoutPanel();
			this.lblRemovalReference = new System.Windows.Forms.Label();
			this.lblRemovalDate = new System.Windows.Forms.Label();
			this.lblQuantity = new System.Windows.Forms.Label();
			this.lblCustomerReference = new System.Windows.Forms.Label();
			this.lbCpc = new System.Windows.Forms.Label();
			this.lblRemovalCustomer = new System.Windows.Forms.Label();
			this.lblFinalised = new System.Windows.Forms.Label();
			this.lblOwner = new System.Windows.Forms.Label();
			this.lblCreated = new System.Windows.Forms.Label();
			this.lblEntryNumber = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtRemovalState = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtStockNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.cbmStockRemoval = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.tlpStockRemovalSummary.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRemovalState.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStockNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmStockRemoval)).BeginInit();
			this.SuspendLayout();
			// 
			// txtRemovalReference
			// 
			this.txtRemovalReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtRemovalReference.BackColor = System.Drawing.Color.White;
			this.txtRemovalReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtRemovalReference.Location = new System.Drawing.Point(143, 3);
			this.txtRemovalReference.Name = "txtRemovalReference";
			this.txtRemovalReference.Size = new System.Drawing.Size(121, 13);
			this.txtRemovalReference.TabIndex = 1;
			// 
			// txtRemovalDate
			// 
			this.txtRemovalDate.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtRemovalDate.BackColor = System.Drawing.Color.White;
			this.txtRemovalDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtRemovalDate.Location = new System.Drawing.Point(677, 3);
			this.txtRemovalDate.Name = "txtRemovalDate";
			this.txtRemovalDate.Size = new System.Drawing.Size(123, 13);
			this.txtRemovalDate.TabIndex = 5;
			// 
			// txtQuantity
			// 
			this.txtQuantity.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtQuantity.BackColor = System.Drawing.Color.White;
			this.txtQuantity.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtQuantity.Location = new System.Drawing.Point(677, 23);
			this.txtQuantity.Name = "txtQuantity";
			this.txtQuantity.Size = new System.Drawing.Size(123, 13);
			this.txtQuantity.TabIndex = 11;
			// 
			// txtCreated
			// 
			this.txtCreated.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtCreated.BackColor = System.Drawing.Color.White;
			this.txtCreated.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCreated.Location = new System.Drawing.Point(143, 43);
			this.txtCreated.Name = "txtCreated";
			this.txtCreated.Size = new System.Drawing.Size(121, 13);
			this.txtCreated.TabIndex = 13;
			// 
			// txtCustomerReference
			// 
			this.txtCustomerReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtCustomerReference.BackColor = System.Drawing.Color.White;
			this.txtCustomerReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCustomerReference.Location = new System.Drawing.Point(143, 23);
			this.txtCustomerReference.Name = "txtCustomerReference";
			this.txtCustomerReference.Size = new System.Drawing.Size(121, 13);
			this.txtCustomerReference.TabIndex = 7;
			// 
			// txtCpc
			// 
			this.txtCpc.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtCpc.BackColor = System.Drawing.Color.White;
			this.txtCpc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCpc.Location = new System.Drawing.Point(677, 43);
			this.txtCpc.Name = "txtCpc";
			this.txtCpc.Size = new System.Drawing.Size(123, 13);
			this.txtCpc.TabIndex = 17;
			// 
			// txtRemovalCustomer
			// 
			this.txtRemovalCustomer.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtRemovalCustomer.BackColor = System.Drawing.Color.White;
			this.txtRemovalCustomer.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtRemovalCustomer.Location = new System.Drawing.Point(410, 3);
			this.txtRemovalCustomer.Name = "txtRemovalCustomer";
			this.txtRemovalCustomer.Size = new System.Drawing.Size(121, 13);
			this.txtRemovalCustomer.TabIndex = 3;
			// 
			// txtFinalised
			// 
			this.txtFinalised.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtFinalised.BackColor = System.Drawing.Color.White;
			this.txtFinalised.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtFinalised.Location = new System.Drawing.Point(410, 43);
			this.txtFinalised.Name = "txtFinalised";
			this.txtFinalised.Size = new System.Drawing.Size(121, 13);
			this.txtFinalised.TabIndex = 15;
			// 
			// txtOwner
			// 
			this.txtOwner.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtOwner.BackColor = System.Drawing.Color.White;
			this.txtOwner.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtOwner.Location = new System.Drawing.Point(410, 23);
			this.txtOwner.Name = "txtOwner";
			this.txtOwner.Size = new System.Drawing.Size(121, 13);
			this.txtOwner.TabIndex = 9;
			// 
			// txtEntryNumber
			// 
			this.txtEntryNumber.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtEntryNumber.BackColor = System.Drawing.Color.White;
			this.txtEntryNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtEntryNumber.Location = new System.Drawing.Point(143, 63);
			this.txtEntryNumber.Name = "txtEntryNumber";
			this.txtEntryNumber.Size = new System.Drawing.Size(121, 13);
			this.txtEntryNumber.TabIndex = 20;
			// 
			// txtMrn
			// 
			this.txtMrn.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtMrn.BackColor = System.Drawing.Color.White;
			this.txtMrn.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tlpStockRemovalSummary.SetColumnSpan(this.txtMrn, 2);
			this.txtMrn.Location = new System.Drawing.Point(410, 63);
			this.txtMrn.Name = "txtMrn";
			this.txtMrn.Size = new System.Drawing.Size(261, 13);
			this.txtMrn.TabIndex = 21;
			// 
			// tlpStockRemovalSummary
			// 
			this.tlpStockRemovalSummary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tlpStockRemovalSummary.ColumnCount = 6;
			this.tlpStockRemovalSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tlpStockRemovalSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tlpStockRemovalSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tlpStockRemovalSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tlpStockRemovalSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tlpStockRemovalSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tlpStockRemovalSummary.Controls.Add(this.lblRemovalReference, 0, 0);
			this.tlpStockRemovalSummary.Controls.Add(this.txtRemovalReference, 1, 0);
			this.tlpStockRemovalSummary.Controls.Add(this.lblRemovalDate, 4, 0);
			this.tlpStockRemovalSummary.Controls.Add(this.lblQuantity, 4, 1);
			this.tlpStockRemovalSummary.Controls.Add(this.txtRemovalDate, 5, 0);
			this.tlpStockRemovalSummary.Controls.Add(this.txtQuantity, 5, 1);
			this.tlpStockRemovalSummary.Controls.Add(this.txtCreated, 1, 2);
			this.tlpStockRemovalSummary.Controls.Add(this.lblCustomerReference, 0, 1);
			this.tlpStockRemovalSummary.Controls.Add(this.txtCustomerReference, 1, 1);
			this.tlpStockRemovalSummary.Controls.Add(this.lbCpc, 4, 2);
			this.tlpStockRemovalSummary.Controls.Add(this.txtCpc, 5, 2);
			this.tlpStockRemovalSummary.Controls.Add(this.lblRemovalCustomer, 2, 0);
			this.tlpStockRemovalSummary.Controls.Add(this.txtRemovalCustomer, 3, 0);
			this.tlpStockRemovalSummary.Controls.Add(this.lblFinalised, 2, 2);
			this.tlpStockRemovalSummary.Controls.Add(this.txtFinalised, 3, 2);
			this.tlpStockRemovalSummary.Controls.Add(this.lblOwner, 2, 1);
			this.tlpStockRemovalSummary.Controls.Add(this.txtOwner, 3, 1);
			this.tlpStockRemovalSummary.Controls.Add(this.lblCreated, 0, 2);
			this.tlpStockRemovalSummary.Controls.Add(this.lblEntryNumber, 0, 3);
			this.tlpStockRemovalSummary.Controls.Add(this.label1, 2, 3);
			this.tlpStockRemovalSummary.Controls.Add(this.txtEntryNumber, 1, 3);
			this.tlpStockRemovalSummary.Controls.Add(this.txtMrn, 3, 3);
			this.tlpStockRemovalSummary.Location = new System.Drawing.Point(8, 40);
			this.tlpStockRemovalSummary.Name = "tlpStockRemovalSummary";
			this.tlpStockRemovalSummary.RowCount = 5;
			this.tlpStockRemovalSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpStockRemovalSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpStockRemovalSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpStockRemovalSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpStockRemovalSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpStockRemovalSummary.Size = new System.Drawing.Size(803, 88);
			this.tlpStockRemovalSummary.TabIndex = 2;
			// 
			// lblRemovalReference
			// 
			this.lblRemovalReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblRemovalReference.AutoSize = true;
			this.lblRemovalReference.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblRemovalReference.Location = new System.Drawing.Point(32, 3);
			this.lblRemovalReference.Name = "lblRemovalReference";
			this.lblRemovalReference.Size = new System.Drawing.Size(105, 13);
			this.lblRemovalReference.TabIndex = 0;
			this.lblRemovalReference.Text = "Removal Reference:";
			this.lblRemovalReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRemovalDate
			// 
			this.lblRemovalDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblRemovalDate.AutoSize = true;
			this.lblRemovalDate.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblRemovalDate.Location = new System.Drawing.Point(593, 3);
			this.lblRemovalDate.Name = "lblRemovalDate";
			this.lblRemovalDate.Size = new System.Drawing.Size(78, 13);
			this.lblRemovalDate.TabIndex = 4;
			this.lblRemovalDate.Text = "Removal Date:";
			this.lblRemovalDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblQuantity
			// 
			this.lblQuantity.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblQuantity.AutoSize = true;
			this.lblQuantity.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblQuantity.Location = new System.Drawing.Point(573, 23);
			this.lblQuantity.Name = "lblQuantity";
			this.lblQuantity.Size = new System.Drawing.Size(98, 13);
			this.lblQuantity.TabIndex = 10;
			this.lblQuantity.Text = "Quantity Removed:";
			this.lblQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCustomerReference
			// 
			this.lblCustomerReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCustomerReference.AutoSize = true;
			this.lblCustomerReference.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblCustomerReference.Location = new System.Drawing.Point(30, 23);
			this.lblCustomerReference.Name = "lblCustomerReference";
			this.lblCustomerReference.Size = new System.Drawing.Size(107, 13);
			this.lblCustomerReference.TabIndex = 6;
			this.lblCustomerReference.Text = "Customer Reference:";
			this.lblCustomerReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbCpc
			// 
			this.lbCpc.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lbCpc.AutoSize = true;
			this.lbCpc.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lbCpc.Location = new System.Drawing.Point(567, 43);
			this.lbCpc.Name = "lbCpc";
			this.lbCpc.Size = new System.Drawing.Size(104, 13);
			this.lbCpc.TabIndex = 16;
			this.lbCpc.Text = "Removal CPC Code:";
			this.lbCpc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRemovalCustomer
			// 
			this.lblRemovalCustomer.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblRemovalCustomer.AutoSize = true;
			this.lblRemovalCustomer.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblRemovalCustomer.Location = new System.Drawing.Point(305, 3);
			this.lblRemovalCustomer.Name = "lblRemovalCustomer";
			this.lblRemovalCustomer.Size = new System.Drawing.Size(99, 13);
			this.lblRemovalCustomer.TabIndex = 2;
			this.lblRemovalCustomer.Text = "Removal Customer:";
			this.lblRemovalCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFinalised
			// 
			this.lblFinalised.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblFinalised.AutoSize = true;
			this.lblFinalised.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblFinalised.Location = new System.Drawing.Point(327, 43);
			this.lblFinalised.Name = "lblFinalised";
			this.lblFinalised.Size = new System.Drawing.Size(77, 13);
			this.lblFinalised.TabIndex = 14;
			this.lblFinalised.Text = "Finalised Date:";
			this.lblFinalised.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblOwner
			// 
			this.lblOwner.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOwner.AutoSize = true;
			this.lblOwner.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblOwner.Location = new System.Drawing.Point(363, 23);
			this.lblOwner.Name = "lblOwner";
			this.lblOwner.Size = new System.Drawing.Size(41, 13);
			this.lblOwner.TabIndex = 8;
			this.lblOwner.Text = "Owner:";
			this.lblOwner.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCreated
			// 
			this.lblCreated.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCreated.AutoSize = true;
			this.lblCreated.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblCreated.Location = new System.Drawing.Point(45, 43);
			this.lblCreated.Name = "lblCreated";
			this.lblCreated.Size = new System.Drawing.Size(92, 13);
			this.lblCreated.TabIndex = 12;
			this.lblCreated.Text = "Removal Created:";
			this.lblCreated.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblEntryNumber
			// 
			this.lblEntryNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblEntryNumber.AutoSize = true;
			this.lblEntryNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblEntryNumber.Location = new System.Drawing.Point(63, 63);
			this.lblEntryNumber.Name = "lblEntryNumber";
			this.lblEntryNumber.Size = new System.Drawing.Size(74, 13);
			this.lblEntryNumber.TabIndex = 18;
			this.lblEntryNumber.Text = "Entry Number:";
			this.lblEntryNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.label1.Location = new System.Drawing.Point(369, 63);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 19;
			this.label1.Text = "MRN:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtRemovalState
			// 
			this.txtRemovalState.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.txtRemovalState.EditMask = "";
			this.txtRemovalState.Location = new System.Drawing.Point(459, 0);
			this.txtRemovalState.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.txtRemovalState.Name = "txtRemovalState";
			this.txtRemovalState.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.txtRemovalState.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.txtRemovalState.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.txtRemovalState.Properties.Appearance.Options.UseBackColor = true;
			this.txtRemovalState.Properties.Appearance.Options.UseFont = true;
			this.txtRemovalState.Properties.Appearance.Options.UseForeColor = true;
			this.txtRemovalState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtRemovalState.SelectAllOnEnter = false;
			this.txtRemovalState.ShowPlaceHolders = true;
			this.txtRemovalState.Size = new System.Drawing.Size(349, 33);
			this.txtRemovalState.TabIndex = 1;
			this.txtRemovalState.TextBehavior.CueBannerText = null;
			this.txtRemovalState.UseMaskAsDisplayFormat = false;
			// 
			// txtStockNumber
			// 
			this.txtStockNumber.EditMask = "";
			this.txtStockNumber.Location = new System.Drawing.Point(8, 0);
			this.txtStockNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.txtStockNumber.Name = "txtStockNumber";
			this.txtStockNumber.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.txtStockNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.txtStockNumber.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.txtStockNumber.Properties.Appearance.Options.UseBackColor = true;
			this.txtStockNumber.Properties.Appearance.Options.UseFont = true;
			this.txtStockNumber.Properties.Appearance.Options.UseForeColor = true;
			this.txtStockNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtStockNumber.SelectAllOnEnter = false;
			this.txtStockNumber.ShowPlaceHolders = true;
			this.txtStockNumber.Size = new System.Drawing.Size(449, 33);
			this.txtStockNumber.TabIndex = 0;
			this.txtStockNumber.TextBehavior.CueBannerText = null;
			this.txtStockNumber.UseMaskAsDisplayFormat = false;
			// 
			// cbmStockRemoval
			// 
			this.cbmStockRemoval.BoundType = typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseRemovalsViewObject);
			defaultConverter1.Editability = FensaFen.UI.Editability.Never;
			defaultConverter2.Editability = FensaFen.UI.Editability.Never;
			dateConverter1.Editability = FensaFen.UI.Editability.Never;
			numericConverter1.Editability = FensaFen.UI.Editability.Never;
			numericConverter1.FormatString = "F";
			dateConverter2.Editability = FensaFen.UI.Editability.Never;
			dateConverter2.FormatString = "g";
			defaultConverter3.Editability = FensaFen.UI.Editability.Never;
			defaultConverter4.Editability = FensaFen.UI.Editability.Never;
			defaultConverter5.Editability = FensaFen.UI.Editability.Never;
			defaultConverter6.Editability = FensaFen.UI.Editability.Never;
			dateConverter3.Editability = FensaFen.UI.Editability.Never;
			dateConverter3.FormatString = "g";
			defaultConverter7.Editability = FensaFen.UI.Editability.Never;
			defaultConverter8.Editability = FensaFen.UI.Editability.Never;
			defaultConverter9.Editability = FensaFen.UI.Editability.Never;
			this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStockNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseRemovalsViewObject), "FormattedStockReferenceNumber", defaultConverter1));
			this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRemovalReference, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseRemovalsViewObject), "StockRemovalReference", defaultConverter2));
			this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRemovalDate, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseRemovalsViewObject), "RemovalDate", dateConverter1));
			this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtQuantity, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseRemovalsViewObject), "RemovalQuantity", numericConverter1));
			this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCreated, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseRemovalsViewObject), "StockRemovalCreated", dateConverter2));
			this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomerReference, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseRemovalsViewObject), "CustomerRemovalReference", defaultConverter3));
			this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRemovalState, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseRemovalsViewObject), "State", defaultConverter4));
			this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCpc, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseRemovalsViewObject), "RemovalCpcCode", defaultConverter5));
			this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRemovalCustomer, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseRemovalsViewObject), "RemovalCustomer", defaultConverter6));
			this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFinalised, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseRemovalsViewObject), "TimeFinalised", dateConverter3));
			this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOwner, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseRemovalsViewObject), "Owner", defaultConverter7));
			this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEntryNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseRemovalsViewObject), "FormattedEntryNumber", defaultConverter8));
			this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMrn, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseRemovalsViewObject), "MovementReferenceNumber", defaultConverter9));
			// 
			// FindStockRemovalSummaryView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.txtRemovalState);
			this.Controls.Add(this.tlpStockRemovalSummary);
			this.Controls.Add(this.txtStockNumber);
			this.Name = "FindStockRemovalSummaryView";
			this.Size = new System.Drawing.Size(814, 131);
			this.tlpStockRemovalSummary.ResumeLayout(false);
			this.tlpStockRemovalSummary.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRemovalState.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStockNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmStockRemoval)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStockNumber;
		private FensaFen.UI.WinForms.ControlBindingManager cbmStockRemoval;
		private System.Windows.Forms.TableLayoutPanel tlpStockRemovalSummary;
		private System.Windows.Forms.Label lblRemovalReference;
		private System.Windows.Forms.TextBox txtRemovalReference;
		private System.Windows.Forms.TextBox txtRemovalDate;
		private System.Windows.Forms.Label lblRemovalDate;
		private System.Windows.Forms.Label lblQuantity;
		private System.Windows.Forms.TextBox txtQuantity;
		private System.Windows.Forms.TextBox txtCreated;
		private System.Windows.Forms.TextBox txtCustomerReference;
		private System.Windows.Forms.Label lblCreated;
		private System.Windows.Forms.Label lblCustomerReference;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtRemovalState;
		private System.Windows.Forms.TextBox txtCpc;
		private System.Windows.Forms.TextBox txtRemovalCustomer;
		private System.Windows.Forms.TextBox txtFinalised;
		private System.Windows.Forms.Label lbCpc;
		private System.Windows.Forms.Label lblRemovalCustomer;
		private System.Windows.Forms.Label lblFinalised;
		private System.Windows.Forms.TextBox txtOwner;
		private System.Windows.Forms.Label lblOwner;
		private System.Windows.Forms.Label lblEntryNumber;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtEntryNumber;
		private System.Windows.Forms.TextBox txtMrn;
	}
}
