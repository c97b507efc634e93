namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.User
{
    partial class UserDetailsPropertiesUserControl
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
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.SecurityObjectModel.Team), FensaFen.UI.Editability.Optional);
            this.bsTeam = new System.Windows.Forms.BindingSource(this.components);
            this.cbmUser = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bsUser = new System.Windows.Forms.BindingSource(this.components);
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtFullName = new System.Windows.Forms.TextBox();
            this.txtExtension = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.cboTeam = new System.Windows.Forms.ComboBox();
            this.chkAllowImpersonation = new System.Windows.Forms.CheckBox();
            this.txtExternalId = new System.Windows.Forms.TextBox();
            this.txtWindowsSid = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblFullName = new System.Windows.Forms.Label();
            this.lblExtension = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblTeam = new System.Windows.Forms.Label();
            this.btnSetPassword = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtConfirm = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.lblMandatoryFlag = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorUserName = new System.Windows.Forms.Label();
            this.lblMandatoryFullName = new System.Windows.Forms.Label();
            this.lblMandatoryPassword = new System.Windows.Forms.Label();
            this.lblMandatoryConfirm = new System.Windows.Forms.Label();
            this.lblExternalId = new System.Windows.Forms.Label();
            this.lblWindowsSid = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bsTeam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUser)).BeginInit();
            this.SuspendLayout();
            // 
            // cbmUser
            // 
            this.cbmUser.BindingSource = this.bsUser;
            this.cbmUser.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.User);
            listConverter1.DisplayMember = "TeamName";
            listConverter1.ListSource = this.bsTeam;
            this.cbmUser.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtUserName, typeof(CYRETIX.Sequoia.SecurityObjectModel.User), "UserName"));
            this.cbmUser.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFullName, typeof(CYRETIX.Sequoia.SecurityObjectModel.User), "FullName"));
            this.cbmUser.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtExtension, typeof(CYRETIX.Sequoia.SecurityObjectModel.User), "Extention"));
            this.cbmUser.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMobile, typeof(CYRETIX.Sequoia.SecurityObjectModel.User), "MobilePhone"));
            this.cbmUser.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEmail, typeof(CYRETIX.Sequoia.SecurityObjectModel.User), "EmailAddress"));
            this.cbmUser.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.cboTeam, typeof(CYRETIX.Sequoia.SecurityObjectModel.User), "Team", listConverter1));
            this.cbmUser.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAllowImpersonation, typeof(CYRETIX.Sequoia.SecurityObjectModel.User), "AllowImpersonation"));
            this.cbmUser.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtExternalId, typeof(CYRETIX.Sequoia.SecurityObjectModel.User), "ExternalId"));
            this.cbmUser.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtWindowsSid, typeof(CYRETIX.Sequoia.SecurityObjectModel.User), "WindowsSID"));
            // 
            // bsUser
            // 
            this.bsUser.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.User);
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(112, 8);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(270, 20);
            this.txtUserName.TabIndex = 3;
            this.txtUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserName_KeyPress);
            // 
            // txtFullName
            // 
            this.txtFullName.Location = new System.Drawing.Point(112, 32);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Size = new System.Drawing.Size(270, 20);
            this.txtFullName.TabIndex = 6;
            // 
            // txtExtension
            // 
            this.txtExtension.Location = new System.Drawing.Point(112, 56);
            this.txtExtension.Name = "txtExtension";
            this.txtExtension.Size = new System.Drawing.Size(270, 20);
            this.txtExtension.TabIndex = 8;
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(112, 80);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(270, 20);
            this.txtMobile.TabIndex = 10;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(112, 104);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(270, 20);
            this.txtEmail.TabIndex = 12;
            // 
            // cboTeam
            // 
            this.cboTeam.Location = new System.Drawing.Point(112, 128);
            this.cboTeam.Name = "cboTeam";
            this.cboTeam.Size = new System.Drawing.Size(270, 21);
            this.cboTeam.TabIndex = 14;
            this.cboTeam.SelectedIndexChanged += new System.EventHandler(this.cboTeam_SelectedIndexChanged);
            // 
            // chkAllowImpersonation
            // 
            this.chkAllowImpersonation.AutoSize = true;
            this.chkAllowImpersonation.Location = new System.Drawing.Point(112, 237);
            this.chkAllowImpersonation.Name = "chkAllowImpersonation";
            this.chkAllowImpersonation.Size = new System.Drawing.Size(120, 17);
            this.chkAllowImpersonation.TabIndex = 21;
            this.chkAllowImpersonation.Text = "Allow Impersonation";
            this.chkAllowImpersonation.UseVisualStyleBackColor = true;
            // 
            // txtExternalId
            // 
            this.txtExternalId.Location = new System.Drawing.Point(112, 259);
            this.txtExternalId.Name = "txtExternalId";
            this.txtExternalId.Size = new System.Drawing.Size(270, 20);
            this.txtExternalId.TabIndex = 23;
            // 
            // txtWindowsSid
            // 
            this.txtWindowsSid.Location = new System.Drawing.Point(112, 285);
            this.txtWindowsSid.MaxLength = 255;
            this.txtWindowsSid.Name = "txtWindowsSid";
            this.txtWindowsSid.Size = new System.Drawing.Size(270, 20);
            this.txtWindowsSid.TabIndex = 27;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(8, 8);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(100, 20);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "User Name";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFullName
            // 
            this.lblFullName.Location = new System.Drawing.Point(8, 32);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(100, 20);
            this.lblFullName.TabIndex = 4;
            this.lblFullName.Text = "Full Name";
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExtension
            // 
            this.lblExtension.Location = new System.Drawing.Point(8, 56);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(100, 20);
            this.lblExtension.TabIndex = 7;
            this.lblExtension.Text = "Extension";
            this.lblExtension.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMobile
            // 
            this.lblMobile.Location = new System.Drawing.Point(8, 80);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(100, 20);
            this.lblMobile.TabIndex = 9;
            this.lblMobile.Text = "Mobile Phone";
            this.lblMobile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(8, 104);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(100, 20);
            this.lblEmail.TabIndex = 11;
            this.lblEmail.Text = "Email Address";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTeam
            // 
            this.lblTeam.Location = new System.Drawing.Point(8, 128);
            this.lblTeam.Name = "lblTeam";
            this.lblTeam.Size = new System.Drawing.Size(100, 21);
            this.lblTeam.TabIndex = 13;
            this.lblTeam.Text = "Team";
            this.lblTeam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSetPassword
            // 
            this.btnSetPassword.Location = new System.Drawing.Point(292, 320);
            this.btnSetPassword.Name = "btnSetPassword";
            this.btnSetPassword.Size = new System.Drawing.Size(90, 23);
            this.btnSetPassword.TabIndex = 0;
            this.btnSetPassword.Text = "&Set Password";
            this.btnSetPassword.UseVisualStyleBackColor = true;
            this.btnSetPassword.Click += new System.EventHandler(this.cmdSetPassword_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(112, 167);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(270, 20);
            this.txtPassword.TabIndex = 17;
            // 
            // txtConfirm
            // 
            this.txtConfirm.Location = new System.Drawing.Point(112, 193);
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.PasswordChar = '*';
            this.txtConfirm.Size = new System.Drawing.Size(270, 20);
            this.txtConfirm.TabIndex = 20;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(6, 166);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(100, 21);
            this.lblPassword.TabIndex = 15;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblConfirm
            // 
            this.lblConfirm.Location = new System.Drawing.Point(6, 192);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(100, 21);
            this.lblConfirm.TabIndex = 18;
            this.lblConfirm.Text = "Confirm Password";
            this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMandatoryFlag
            // 
            this.lblMandatoryFlag.AutoSize = true;
            this.lblMandatoryFlag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryFlag.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryFlag.Location = new System.Drawing.Point(26, 325);
            this.lblMandatoryFlag.Name = "lblMandatoryFlag";
            this.lblMandatoryFlag.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryFlag.TabIndex = 24;
            this.lblMandatoryFlag.Text = "*";
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(38, 325);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(128, 13);
            this.lblInstruction.TabIndex = 25;
            this.lblInstruction.Text = "indicates mandatory fields";
            // 
            // lblMandatoryIndicatorUserName
            // 
            this.lblMandatoryIndicatorUserName.AutoSize = true;
            this.lblMandatoryIndicatorUserName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorUserName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorUserName.Location = new System.Drawing.Point(93, 12);
            this.lblMandatoryIndicatorUserName.Name = "lblMandatoryIndicatorUserName";
            this.lblMandatoryIndicatorUserName.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryIndicatorUserName.TabIndex = 2;
            this.lblMandatoryIndicatorUserName.Text = "*";
            // 
            // lblMandatoryFullName
            // 
            this.lblMandatoryFullName.AutoSize = true;
            this.lblMandatoryFullName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryFullName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryFullName.Location = new System.Drawing.Point(93, 36);
            this.lblMandatoryFullName.Name = "lblMandatoryFullName";
            this.lblMandatoryFullName.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryFullName.TabIndex = 5;
            this.lblMandatoryFullName.Text = "*";
            // 
            // lblMandatoryPassword
            // 
            this.lblMandatoryPassword.AutoSize = true;
            this.lblMandatoryPassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryPassword.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryPassword.Location = new System.Drawing.Point(93, 170);
            this.lblMandatoryPassword.Name = "lblMandatoryPassword";
            this.lblMandatoryPassword.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryPassword.TabIndex = 16;
            this.lblMandatoryPassword.Text = "*";
            // 
            // lblMandatoryConfirm
            // 
            this.lblMandatoryConfirm.AutoSize = true;
            this.lblMandatoryConfirm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryConfirm.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryConfirm.Location = new System.Drawing.Point(93, 196);
            this.lblMandatoryConfirm.Name = "lblMandatoryConfirm";
            this.lblMandatoryConfirm.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryConfirm.TabIndex = 19;
            this.lblMandatoryConfirm.Text = "*";
            // 
            // lblExternalId
            // 
            this.lblExternalId.Location = new System.Drawing.Point(6, 258);
            this.lblExternalId.Name = "lblExternalId";
            this.lblExternalId.Size = new System.Drawing.Size(100, 20);
            this.lblExternalId.TabIndex = 22;
            this.lblExternalId.Text = "External ID";
            this.lblExternalId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWindowsSid
            // 
            this.lblWindowsSid.Location = new System.Drawing.Point(6, 285);
            this.lblWindowsSid.Name = "lblWindowsSid";
            this.lblWindowsSid.Size = new System.Drawing.Size(110, 20);
            this.lblWindowsSid.TabIndex = 26;
            this.lblWindowsSid.Text = "Windows Security ID";
            this.lblWindowsSid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserDetailsPropertiesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtWindowsSid);
            this.Controls.Add(this.lblWindowsSid);
            this.Controls.Add(this.txtExternalId);
            this.Controls.Add(this.lblExternalId);
            this.Controls.Add(this.chkAllowImpersonation);
            this.Controls.Add(this.lblMandatoryConfirm);
            this.Controls.Add(this.lblMandatoryPassword);
            this.Controls.Add(this.lblMandatoryFullName);
            this.Controls.Add(this.lblMandatoryFlag);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblMandatoryIndicatorUserName);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtConfirm);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnSetPassword);
            this.Controls.Add(this.cboTeam);
            this.Controls.Add(this.lblTeam);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.txtExtension);
            this.Controls.Add(this.lblExtension);
            this.Controls.Add(this.txtFullName);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserDetailsPropertiesUserControl";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Size = new System.Drawing.Size(393, 354);
            this.Tag = "User Details";
            ((System.ComponentModel.ISupportInitialize)(this.bsTeam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FensaFen.UI.WinForms.ControlBindingManager cbmUser;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtFullName;
        private System.Windows.Forms.TextBox txtExtension;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.ComboBox cboTeam;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblFullName;
        private System.Windows.Forms.Label lblExtension;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblTeam;
        private System.Windows.Forms.BindingSource bsUser;
        private System.Windows.Forms.BindingSource bsTeam;
        private FensaFen.Persistence.EntityList<CYRETIX.Sequoia.SecurityObjectModel.User> m_UserEntityList = new FensaFen.Persistence.EntityList<CYRETIX.Sequoia.SecurityObjectModel.User>();
        private FensaFen.Persistence.EntityList<CYRETIX.Sequoia.SecurityObjectModel.Team> m_TeamEntityList = new FensaFen.Persistence.EntityList<CYRETIX.Sequoia.SecurityObjectModel.Team>();
        private System.Windows.Forms.Button btnSetPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtConfirm;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.Label lblMandatoryFlag;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Label lblMandatoryIndicatorUserName;
        private System.Windows.Forms.Label lblMandatoryFullName;
        private System.Windows.Forms.Label lblMandatoryPassword;
        private System.Windows.Forms.Label lblMandatoryConfirm;
        private System.Windows.Forms.CheckBox chkAllowImpersonation;
        private System.Windows.Forms.TextBox txtExternalId;
        private System.Windows.Forms.Label lblExternalId;
        private System.Windows.Forms.Label lblWindowsSid;
        private System.Windows.Forms.TextBox txtWindowsSid;
    }
}
