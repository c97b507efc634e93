/*
 * Shows a modal dialog where the user enters a template name, description and account, and returns
 * them with the closing button outcome as a TemplateSaveDialogResult. Setting the presenter binds
 * its LookupAccountCommand to the account editor's key press and button click. The presenter then
 * pushes a chosen account back through SetAccount. When the account editor is validated while no
 * account is held, the typed code is sent to the presenter's GetAccount. Save closes the dialog
 * with OK only when a name is present.
 */
#region

using System;
using System.ComponentModel;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;

using DevExpress.XtraEditors.Mask;

using FensaFen.Common.EntityModel;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
	public class TemplateSaveDialog: Controls.WinForms.BaseForm, ITemplateSaveDialog
	{
		#region Fields (2) 

		/// <summary>
		/// Account currently chosen. ShowDialog and SetAccount both read its Name and ShortCode, so
		/// any account passed to them must not be null.
		/// </summary>
		private Account         m_Account;
		private ITemplateSavePresenter m_Presenter;

		#endregion Fields 

		#region Constructors (1) 

		public TemplateSaveDialog( ITemplateSavePresenter presenter )
		{
			InitializeComponent();
			Presenter = presenter;
		}

		#endregion Constructors 

		#region Properties (1) 

		public ITemplateSavePresenter Presenter
		{
			get { return m_Presenter; }
			// Setting the presenter binds its lookup command straight away, so the presenter must
			// already have created LookupAccountCommand.
			set
			{
				m_Presenter = value;
				OnPresenterSet();
			}
		}


		#endregion Properties 

		#region Methods (7) 

		// Public Methods (2) 

		public TemplateSaveDialogResult ShowDialog(
			string name, 
			string description,
			Account defaultAccount,
			TemplateType templateType)
		{
			txtName.Text = name;
			memDescription.Text = description;
			m_Account = defaultAccount;
			txtAccountName.Text = m_Account.Name;
			beAccount.Text = m_Account.ShortCode;

			// Initializers run in order, so the modal ShowDialog() returns before Account,
			// Description and Name are read, and those values reflect the user's edits.
			return new TemplateSaveDialogResult()
			{
				 UserAction = ShowDialog(), 
				 Account = m_Account, 
				 Description = memDescription.Text, 
				 Name = txtName.Text,
				 TemplateType = templateType
			};
		}

		public void SetAccount( Account account )
		{
			m_Account = account;

			txtAccountName.Text = m_Account.Name;
			beAccount.Text = m_Account.ShortCode;
		}


		// Private Methods (5) 

		private void AccountValidated( object sender, EventArgs e )
		{
			// Looks up by the typed code only while no account is held and text is present. The
			// presenter either sets the single match or opens the lookup.
			if ( m_Account.IsBusinessObjectNull() && !string.IsNullOrEmpty( beAccount.Text ) )
			{
				Presenter.GetAccount( beAccount.Text );
			}
		}

		private void BtnSaveClickHandler(object sender, EventArgs e)
		{
			// Validate runs before DialogResult is set, so the focused editor's Validated handler,
			// such as AccountValidated, fires before the dialog closes. An empty name keeps the
			// dialog open.
			if(!String.IsNullOrEmpty(txtName.Text))
			{
				Validate();
				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			else
			{
				txtName.ErrorText = Resources.TemplateNameIsRequiredMessage;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}



		private void InitializeComponent()
		{
			this.btnSave = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.lblName = new DevExpress.XtraEditors.LabelControl();
			this.lblAccount = new DevExpress.XtraEditors.LabelControl();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			this.memDescription = new DevExpress.XtraEditors.MemoEdit();
			this.txtAccountName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.beAccount = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.dtbSaveTemplate = new Controls.WinForms.DialogTitleBar();
            this.repMasks = new Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            ((System.ComponentModel.ISupportInitialize)(this.memDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beAccount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(384, 200);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.SaveButton;
            this.btnSave.Click += new EventHandler(this.BtnSaveClickHandler);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(467, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.CancelButton;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(39, 63);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(31, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name:";
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(27, 89);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(43, 13);
            this.lblAccount.TabIndex = 3;
            this.lblAccount.Text = "Account:";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(14, 116);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 6;
            this.lblDescription.Text = "Description:";
            // 
            // memDescription
            // 
            this.memDescription.Location = new System.Drawing.Point(74, 113);
            this.memDescription.Name = "memDescription";
            this.memDescription.Properties.MaxLength = 200;
            this.memDescription.Size = new System.Drawing.Size(468, 76);
            this.memDescription.TabIndex = 7;
            // 
            // txtAccountName
            // 
            this.txtAccountName.EditMask = "";
            this.txtAccountName.Location = new System.Drawing.Point(290, 86);
            this.txtAccountName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Properties.ReadOnly = true;
            this.txtAccountName.SelectAllOnEnter = true;
            this.txtAccountName.ShowPlaceHolders = true;
            this.txtAccountName.Size = new System.Drawing.Size(252, 20);
            this.txtAccountName.TabIndex = 5;
            this.txtAccountName.TabStop = false;
            this.txtAccountName.UseMaskAsDisplayFormat = false;
            // 
            // txtName
            // 
            this.txtName.EditMask = RegExMasks.RegExMasks.TemplateName;
            this.txtName.Location = new System.Drawing.Point(74, 60);
            this.txtName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Name = "txtName";
            this.txtName.Properties.Mask.EditMask = RegExMasks.RegExMasks.TemplateName;
            this.txtName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Properties.Mask.ShowPlaceHolders = false;
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMasks.SetRegExMask(this.txtName, "TemplateName");
            this.txtName.SelectAllOnEnter = true;
            this.txtName.ShowPlaceHolders = false;
            this.txtName.Size = new System.Drawing.Size(468, 20);
            this.txtName.TabIndex = 2;
            this.txtName.UseMaskAsDisplayFormat = true;
            // 
            // beAccount
            // 
            this.beAccount.EditMask = RegExMasks.RegExMasks.AccountShortCode;
            this.beAccount.Location = new System.Drawing.Point(74, 86);
            this.beAccount.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beAccount.Name = "beAccount";
            this.beAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beAccount.Properties.Mask.EditMask = RegExMasks.RegExMasks.AccountShortCode;
            this.beAccount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beAccount.Properties.Mask.ShowPlaceHolders = false;
            this.beAccount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMasks.SetRegExMask(this.beAccount, "AccountShortCode");
            this.beAccount.ShowPlaceHolders = false;
            this.beAccount.Size = new System.Drawing.Size(209, 20);
            this.beAccount.TabIndex = 4;
            this.beAccount.UseMaskAsDisplayFormat = true;
            this.beAccount.Validated += new System.EventHandler(this.AccountValidated);
            // 
            // dtbSaveTemplate
            // 
            this.dtbSaveTemplate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbSaveTemplate.Description = "Save the template with related account and description.";
            this.dtbSaveTemplate.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtbSaveTemplate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbSaveTemplate.Location = new System.Drawing.Point(0, 0);
            this.dtbSaveTemplate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtbSaveTemplate.Name = "dtbSaveTemplate";
            this.dtbSaveTemplate.Size = new System.Drawing.Size(550, 50);
            this.dtbSaveTemplate.TabIndex = 0;
            this.dtbSaveTemplate.Title = "Save Template";
            // 
            // TemplateSaveDialog
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(550, 230);
            this.Controls.Add(this.memDescription);
            this.Controls.Add(this.txtAccountName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.beAccount);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dtbSaveTemplate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemplateSaveDialog";
            this.Text = "Save Template";
            ((System.ComponentModel.ISupportInitialize)(this.memDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beAccount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}


		/// <summary>
		/// Binds the same command twice, to the lookup key press and to the editor button click.
		/// Each passes the current beAccount text as the parameter.
		/// </summary>
		private void OnPresenterSet()
		{
			ButtonEditLookupKeyPressCommandBinder.Bind( 
				Presenter.LookupAccountCommand, 
				beAccount, 
				b => beAccount.Text );

			ButtonEditButtonClickedCommandBinder.Bind( 
				Presenter.LookupAccountCommand, 
				beAccount, 
				b => beAccount.Text );
		}


		#endregion Methods 

		#region ITemplateSaveDialog Members

		/// <summary>
		/// Explicit interface member that forwards to the form's own Hide.
		/// </summary>
		void ITemplateSaveDialog.Hide()
		{
			Hide();
		}

		#endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private Controls.WinForms.CoreControls.ButtonEditCore beAccount;
        private Controls.WinForms.CoreControls.TextboxCore txtName;
        private Controls.WinForms.CoreControls.TextboxCore txtAccountName;
        private DevExpress.XtraEditors.MemoEdit memDescription;
        private Controls.WinForms.DialogTitleBar dtbSaveTemplate;
		private Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider repMasks;
	}
}
