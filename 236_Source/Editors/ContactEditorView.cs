/*
 * A user control for editing one contact record. InitializeComponent builds the fields and
 * registers each one with cbmContact against a Contact property, so values move between the
 * controls and whatever BindingSource is passed to SetBindingSource. Assigning Presenter binds the
 * OK and Cancel buttons to that presenter's commands. Closing and closed notifications from the
 * host window are passed to the same presenter, so it must be assigned before the host closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Crm;
using CYRETIX.Sequoia.Client.Crm.Properties;

using FensaFen.Persistence;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
	/// <summary>
	/// Summary description for ContactEditorView.
	/// </summary>
	public class ContactEditorView : UserControl, IContactEditorView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider
	{
		#region Fields (2)

		private IContactEditorPresenter m_Presenter;

		private System.ComponentModel.IContainer components;

		private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar pnlAccountContact;
		private FensaFen.UI.WinForms.ControlBindingManager cbmContact;
		private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider repRegexMasks;
		private DevExpress.XtraEditors.SimpleButton btnOk;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private TableLayoutPanel tlpContacts;
		private DevExpress.XtraEditors.LabelControl lblTitle;
		private DevExpress.XtraEditors.LabelControl lblFirstName;
		private DevExpress.XtraEditors.LabelControl lblLastName;
		private DevExpress.XtraEditors.LabelControl lblJobTitle;
		private DevExpress.XtraEditors.LabelControl lblTelephone;
		private DevExpress.XtraEditors.LabelControl lblMobile;
		private DevExpress.XtraEditors.LabelControl lblFax;
		private DevExpress.XtraEditors.LabelControl lblEmail;
		private DevExpress.XtraEditors.LabelControl lblNotes;
		private DevExpress.XtraEditors.ComboBoxEdit cboTitle;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFirstName;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtLastName;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtJobTitle;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTelephone;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMobile;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFax;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtEMail;
		private DevExpress.XtraEditors.MemoEdit edtNotes;

		#endregion Fields

		#region Properties (2)

		/// <summary>
		/// Gets or sets the presenter.
		/// </summary>
		/// <value>The presenter.</value>
		public IContactEditorPresenter Presenter 
		{
			get { return m_Presenter; }
			set 
			{ 
				m_Presenter = value;
				// This runs on every assignment, and it reads Presenter, so the field has to be
				// stored first.
				OnPresenterSet();
			}
		}

		public System.ComponentModel.IBindingList DataSource
		{
			get;
			set;
		}

		#endregion Properties

		#region Constructors (1)

		public ContactEditorView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion Constructors

		#region Methods (9)

		// Protected Methods (1) 


		#region Dispose

		protected override void Dispose(bool disposing)
		{
			// components is created in InitializeComponent, so it is only null if construction
			// failed before that point.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

            base.Dispose(disposing);
		}
		#endregion

		// Public Methods (5) 

		public void HostClosing(ref bool cancel)
		{
			// The flag is passed by ref, so the presenter can change it to decide whether the host
			// may close.
			Presenter.HostClosing(ref cancel);
		}

		public void HostClosed() 
		{
			Presenter.HostClosed();
		}

		public IViewInfo GetViewInfo()
		{
			ViewInfo v = new ViewInfo();
			v.Add("info://caption", Resources.ContactEditorCaption);
			// The requested width of 542 matches the control's own width and its title bar.
			v.Add("info://requestedSize", new Size( 542, 350 ));
			v.Add("info://showMinimiseBox", false);

			return v;
		}

        public void SetControlsReadOnly()
        {
            // All nine descriptors registered in InitializeComponent are covered, one per bound
            // field. The buttons are not descriptors, so they remain clickable.
            foreach (ControlBindingDescriptor desc in cbmContact.Descriptors)
            {
                desc.DataConverter.Editability = Editability.ReadOnly;
            }
        }

		#region IContactEditorView Members

		public void SetBindingSource(BindingSource bindingSource)
		{
			// The binding manager reads and writes field values through this source, and the view
			// holds no other reference to it.
			cbmContact.BindingSource = bindingSource;
		}

		#endregion

		// Private Methods (1) 


		#region Wire up the Presenter
		/// <summary>
		/// Called when the presenter is set. Sets up the command binders
		/// </summary>
		private void OnPresenterSet() 
		{
			// Clicking btnOk runs the presenter's accept command, and clicking btnCancel runs its
			// cancel command.
			SimpleButtonClickCommandBinder.Bind(Presenter.AcceptChangesCommand, btnOk);
			SimpleButtonClickCommandBinder.Bind(Presenter.CancelChangesCommand, btnCancel);
		}
		#endregion
		#endregion

		/// <summary>
		/// The Title combo offers a blank entry plus five fixed titles. The first-name and
		/// last-name fields allow up to 50 characters from a restricted set, and the job title
		/// allows up to 100. Telephone, mobile and fax have no mask but are capped at 50 characters
		/// each. The fields sit in a table with seven columns and five rows.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(System.String), FensaFen.UI.Editability.ReadWrite);
			this.pnlAccountContact = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
			this.cbmContact = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.cboTitle = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtFirstName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtLastName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtJobTitle = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtTelephone = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtMobile = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtFax = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtEMail = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.edtNotes = new DevExpress.XtraEditors.MemoEdit();
            this.repRegexMasks = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.tlpContacts = new System.Windows.Forms.TableLayoutPanel();
			this.lblTitle = new DevExpress.XtraEditors.LabelControl();
			this.lblFirstName = new DevExpress.XtraEditors.LabelControl();
			this.lblLastName = new DevExpress.XtraEditors.LabelControl();
			this.lblJobTitle = new DevExpress.XtraEditors.LabelControl();
			this.lblTelephone = new DevExpress.XtraEditors.LabelControl();
			this.lblMobile = new DevExpress.XtraEditors.LabelControl();
			this.lblFax = new DevExpress.XtraEditors.LabelControl();
			this.lblEmail = new DevExpress.XtraEditors.LabelControl();
			this.lblNotes = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.cbmContact)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboTitle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtJobTitle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelephone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEMail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtNotes.Properties)).BeginInit();
			this.tlpContacts.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlAccountContact
			// 
			this.pnlAccountContact.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.pnlAccountContact.Description = "Enter or amend the details of the contact.";
			this.pnlAccountContact.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlAccountContact.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlAccountContact.Location = new System.Drawing.Point(0, 0);
			this.pnlAccountContact.Margin = new System.Windows.Forms.Padding(4);
			this.pnlAccountContact.Name = "pnlAccountContact";
			this.pnlAccountContact.Size = new System.Drawing.Size(542, 50);
			this.pnlAccountContact.TabIndex = 0;
			this.pnlAccountContact.Title = "Account Contact";
			// 
			// cbmContact
			// 
			this.cbmContact.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Contact);
			listConverter1.ListSource = null;
			this.cbmContact.Descriptors.AddRange(new FensaFen.UI.WinForms.ControlBindingDescriptor[] {
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.cboTitle, typeof(CYRETIX.Sequoia.BusinessObjectModel.Contact), "Title", listConverter1),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFirstName, typeof(CYRETIX.Sequoia.BusinessObjectModel.Contact), "FirstName"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtLastName, typeof(CYRETIX.Sequoia.BusinessObjectModel.Contact), "LastName"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtJobTitle, typeof(CYRETIX.Sequoia.BusinessObjectModel.Contact), "Position"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTelephone, typeof(CYRETIX.Sequoia.BusinessObjectModel.Contact), "Telephone"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMobile, typeof(CYRETIX.Sequoia.BusinessObjectModel.Contact), "Mobile"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFax, typeof(CYRETIX.Sequoia.BusinessObjectModel.Contact), "Fax"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEMail, typeof(CYRETIX.Sequoia.BusinessObjectModel.Contact), "Email"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.edtNotes, typeof(CYRETIX.Sequoia.BusinessObjectModel.Contact), "Notes")});
			// 
			// cboTitle
			// 
			this.cboTitle.EditValue = "No Title";
			this.cboTitle.Location = new System.Drawing.Point(68, 3);
			this.cboTitle.Name = "cboTitle";
			this.cboTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboTitle.Properties.Items.AddRange(new object[] {
            "",
            "Dr",
            "Mr",
            "Mrs",
            "Miss",
            "Ms"});
			this.cboTitle.Properties.NullText = "No Title";
			this.cboTitle.Size = new System.Drawing.Size(72, 20);
			this.cboTitle.TabIndex = 1;
            // 
            // txtFirstName
            // 
            this.txtFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFirstName.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{0,50}";
            this.txtFirstName.Location = new System.Drawing.Point(215, 3);
            this.txtFirstName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Properties.Mask.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{0,50}";
            this.txtFirstName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFirstName.Properties.Mask.ShowPlaceHolders = false;
            this.txtFirstName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repRegexMasks.SetRegExMask(this.txtFirstName, "ContactFirstName");
            this.txtFirstName.SelectAllOnEnter = true;
            this.txtFirstName.ShowPlaceHolders = false;
            this.txtFirstName.Size = new System.Drawing.Size(109, 20);
            this.txtFirstName.TabIndex = 3;
            this.txtFirstName.TextBehavior.CueBannerText = null;
            this.txtFirstName.TextBehavior.SelectAllOnEnter = true;
            this.txtFirstName.UseMaskAsDisplayFormat = true;
            // 
            // txtLastName
            // 
            this.txtLastName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLastName.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{0,50}";
            this.txtLastName.Location = new System.Drawing.Point(395, 3);
            this.txtLastName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Properties.Mask.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{0,50}";
            this.txtLastName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtLastName.Properties.Mask.ShowPlaceHolders = false;
            this.txtLastName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repRegexMasks.SetRegExMask(this.txtLastName, "ContactLastName");
            this.txtLastName.SelectAllOnEnter = true;
            this.txtLastName.ShowPlaceHolders = false;
            this.txtLastName.Size = new System.Drawing.Size(126, 20);
            this.txtLastName.TabIndex = 5;
            this.txtLastName.TextBehavior.CueBannerText = null;
            this.txtLastName.TextBehavior.SelectAllOnEnter = true;
            this.txtLastName.UseMaskAsDisplayFormat = true;
            // 
            // txtJobTitle
            // 
            this.txtJobTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpContacts.SetColumnSpan(this.txtJobTitle, 4);
            this.txtJobTitle.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{0,100}";
            this.txtJobTitle.Location = new System.Drawing.Point(68, 27);
            this.txtJobTitle.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtJobTitle.Name = "txtJobTitle";
            this.txtJobTitle.Properties.Mask.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{0,100}";
            this.txtJobTitle.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtJobTitle.Properties.Mask.ShowPlaceHolders = false;
            this.txtJobTitle.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repRegexMasks.SetRegExMask(this.txtJobTitle, "ContactJobTitle");
            this.txtJobTitle.SelectAllOnEnter = true;
            this.txtJobTitle.ShowPlaceHolders = false;
            this.txtJobTitle.Size = new System.Drawing.Size(256, 20);
            this.txtJobTitle.TabIndex = 7;
            this.txtJobTitle.TextBehavior.CueBannerText = null;
            this.txtJobTitle.TextBehavior.SelectAllOnEnter = true;
            this.txtJobTitle.UseMaskAsDisplayFormat = true;
            // 
            // txtTelephone
            // 
            this.txtTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpContacts.SetColumnSpan(this.txtTelephone, 2);
            this.txtTelephone.EditMask = "";
            this.txtTelephone.Location = new System.Drawing.Point(68, 51);
            this.txtTelephone.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Properties.MaxLength = 50;
            this.txtTelephone.SelectAllOnEnter = true;
            this.txtTelephone.ShowPlaceHolders = true;
            this.txtTelephone.Size = new System.Drawing.Size(96, 20);
            this.txtTelephone.TabIndex = 9;
            this.txtTelephone.TextBehavior.CueBannerText = null;
            this.txtTelephone.TextBehavior.SelectAllOnEnter = true;
            this.txtTelephone.UseMaskAsDisplayFormat = false;
            // 
            // txtMobile
            // 
            this.txtMobile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMobile.EditMask = "";
            this.txtMobile.Location = new System.Drawing.Point(215, 51);
            this.txtMobile.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Properties.MaxLength = 50;
            this.txtMobile.SelectAllOnEnter = true;
            this.txtMobile.ShowPlaceHolders = true;
            this.txtMobile.Size = new System.Drawing.Size(109, 20);
            this.txtMobile.TabIndex = 11;
            this.txtMobile.TextBehavior.CueBannerText = null;
            this.txtMobile.TextBehavior.SelectAllOnEnter = true;
            this.txtMobile.UseMaskAsDisplayFormat = false;
            // 
            // txtFax
            // 
            this.txtFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFax.EditMask = "";
            this.txtFax.Location = new System.Drawing.Point(395, 51);
            this.txtFax.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtFax.Name = "txtFax";
            this.txtFax.Properties.MaxLength = 50;
            this.txtFax.SelectAllOnEnter = true;
            this.txtFax.ShowPlaceHolders = true;
            this.txtFax.Size = new System.Drawing.Size(126, 20);
            this.txtFax.TabIndex = 13;
            this.txtFax.TextBehavior.CueBannerText = null;
            this.txtFax.TextBehavior.SelectAllOnEnter = true;
            this.txtFax.UseMaskAsDisplayFormat = false;
            // 
            // txtEMail
            // 
            this.txtEMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpContacts.SetColumnSpan(this.txtEMail, 6);
            this.txtEMail.EditMask = "(.)(.*[a-zA-Z0-9])(.*[@]).*";
            this.txtEMail.Location = new System.Drawing.Point(68, 75);
            this.txtEMail.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Properties.Mask.EditMask = "(.)(.*[a-zA-Z0-9])(.*[@]).*";
            this.txtEMail.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEMail.Properties.Mask.ShowPlaceHolders = false;
            this.txtEMail.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEMail.SelectAllOnEnter = true;
            this.txtEMail.ShowPlaceHolders = false;
            this.txtEMail.Size = new System.Drawing.Size(453, 20);
            this.txtEMail.TabIndex = 15;
            this.txtEMail.TextBehavior.CueBannerText = null;
            this.txtEMail.TextBehavior.SelectAllOnEnter = true;
            this.txtEMail.UseMaskAsDisplayFormat = true;
            // 
            // edtNotes
            // 
            this.edtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpContacts.SetColumnSpan(this.edtNotes, 6);
            this.edtNotes.Location = new System.Drawing.Point(68, 99);
            this.edtNotes.Name = "edtNotes";
            this.edtNotes.Size = new System.Drawing.Size(453, 82);
            this.edtNotes.TabIndex = 17;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(372, 246);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(453, 246);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // tlpContacts
            // 
            this.tlpContacts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpContacts.ColumnCount = 7;
            this.tlpContacts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpContacts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpContacts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpContacts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpContacts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpContacts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpContacts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpContacts.Controls.Add(this.lblTitle, 0, 0);
            this.tlpContacts.Controls.Add(this.lblFirstName, 2, 0);
            this.tlpContacts.Controls.Add(this.lblLastName, 5, 0);
            this.tlpContacts.Controls.Add(this.lblJobTitle, 0, 1);
            this.tlpContacts.Controls.Add(this.lblTelephone, 0, 2);
            this.tlpContacts.Controls.Add(this.lblMobile, 3, 2);
            this.tlpContacts.Controls.Add(this.lblFax, 5, 2);
            this.tlpContacts.Controls.Add(this.lblEmail, 0, 3);
            this.tlpContacts.Controls.Add(this.lblNotes, 0, 4);
            this.tlpContacts.Controls.Add(this.cboTitle, 1, 0);
            this.tlpContacts.Controls.Add(this.txtFirstName, 4, 0);
            this.tlpContacts.Controls.Add(this.txtLastName, 6, 0);
            this.tlpContacts.Controls.Add(this.txtJobTitle, 1, 1);
            this.tlpContacts.Controls.Add(this.txtTelephone, 1, 2);
            this.tlpContacts.Controls.Add(this.txtMobile, 4, 2);
            this.tlpContacts.Controls.Add(this.txtFax, 6, 2);
            this.tlpContacts.Controls.Add(this.txtEMail, 1, 3);
            this.tlpContacts.Controls.Add(this.edtNotes, 1, 4);
            this.tlpContacts.Location = new System.Drawing.Point(6, 56);
            this.tlpContacts.Name = "tlpContacts";
            this.tlpContacts.RowCount = 5;
            this.tlpContacts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpContacts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpContacts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpContacts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpContacts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpContacts.Size = new System.Drawing.Size(524, 184);
            this.tlpContacts.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTitle.Location = new System.Drawing.Point(38, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(24, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Title:";
            // 
            // lblFirstName
            // 
            this.lblFirstName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpContacts.SetColumnSpan(this.lblFirstName, 2);
            this.lblFirstName.Location = new System.Drawing.Point(154, 5);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(55, 13);
            this.lblFirstName.TabIndex = 2;
            this.lblFirstName.Text = "First Name:";
            // 
            // lblLastName
            // 
            this.lblLastName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLastName.Location = new System.Drawing.Point(335, 5);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(54, 13);
            this.lblLastName.TabIndex = 4;
            this.lblLastName.Text = "Last Name:";
            // 
            // lblJobTitle
            // 
            this.lblJobTitle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblJobTitle.Location = new System.Drawing.Point(18, 29);
            this.lblJobTitle.Name = "lblJobTitle";
            this.lblJobTitle.Size = new System.Drawing.Size(44, 13);
            this.lblJobTitle.TabIndex = 6;
            this.lblJobTitle.Text = "Job Title:";
            // 
            // lblTelephone
            // 
            this.lblTelephone.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTelephone.Location = new System.Drawing.Point(8, 53);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(54, 13);
            this.lblTelephone.TabIndex = 8;
            this.lblTelephone.Text = "Telephone:";
            // 
            // lblMobile
            // 
            this.lblMobile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMobile.Location = new System.Drawing.Point(175, 53);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(34, 13);
            this.lblMobile.TabIndex = 10;
            this.lblMobile.Text = "Mobile:";
            // 
            // lblFax
            // 
            this.lblFax.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFax.Location = new System.Drawing.Point(367, 53);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(22, 13);
            this.lblFax.TabIndex = 12;
            this.lblFax.Text = "Fax:";
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEmail.Location = new System.Drawing.Point(34, 77);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(28, 13);
            this.lblEmail.TabIndex = 14;
            this.lblEmail.Text = "Email:";
            // 
            // lblNotes
            // 
            this.lblNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNotes.Location = new System.Drawing.Point(30, 99);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(32, 13);
            this.lblNotes.TabIndex = 16;
            this.lblNotes.Text = "Notes:";
            // 
            // ContactEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpContacts);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pnlAccountContact);
            this.Name = "ContactEditorView";
            this.Size = new System.Drawing.Size(542, 276);
            ((System.ComponentModel.ISupportInitialize)(this.cbmContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelephone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNotes.Properties)).EndInit();
            this.tlpContacts.ResumeLayout(false);
            this.tlpContacts.PerformLayout();
            this.ResumeLayout(false);

		}
    }
}
