/*
 * Edits one security user record inside a snap-in property page, either by adding a new user
 * (SetUpBlankRecord) or by editing an existing one (DefaultControls). Both entry points store the
 * user and its persistence manager, then call SetBindings. SetBindings binds the user through a
 * one-item list, loads the team choices and records the loaded user name. The host is expected to
 * call GetErrorList to validate the control text before SaveData commits the record and, when
 * adding, stores a hashed password. BeforeClose and the page's OnCancel both roll back uncommitted
 * changes through a persistence manager.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;

using FensaFen.Persistence;
using FensaFen.Util;


namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.User
{
    public partial class UserDetailsPropertiesUserControl : PropertyUserControl, IPropertiesUserControl
    {
        #region Fields
     
        private SecurityObjectModel.User m_CurrentUser;
        private PersistenceManager m_PersMgr;
        /// <summary>
        /// Only the controller constructor sets this, and CreateNewUser needs it, so adding a user
        /// requires an instance built that way.
        /// </summary>
        private IUserController m_Controller;
        /// <summary>
        /// Captured in SetBindings so GetUserNameErrors can skip the uniqueness lookup while an
        /// existing user's name is unchanged.
        /// </summary>
        private string m_UserNameOnLoad;
        
        #endregion Fields

        #region Constructors

        public UserDetailsPropertiesUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used by UserDetailsPropertyPage; the controller stays null, so this instance only suits
        /// the edit path.
        /// </summary>
        public UserDetailsPropertiesUserControl(MmcPropertyPage parentPage):base(parentPage)
        {
            InitializeComponent();
        }

        public UserDetailsPropertiesUserControl(ScopeNode parentNode, IUserController controller)
        {
            InitializeComponent();
            base.ParentNode = parentNode;
            m_Controller = controller;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Edit mode: bindings are set up only when the node is a UserNode; any other node just
        /// becomes ParentNode and nothing is bound.
        /// </summary>
        public void DefaultControls(ScopeNode parentNode)
        {
            base.ParentNode = parentNode;

            UserNode userNode = parentNode as UserNode;
            if(userNode != null)
            {
                m_CurrentUser = userNode.UserEntity;
                m_PersMgr = userNode.MainOrganisationNode.Manager;
                SetBindings();
            }
        }

        public bool SaveData()
        {
            // Pushes pending control edits into the bound user before it is saved.
            bsUser.EndEdit();

            bool saved = DatabaseCommands.SaveChangesSingleEntity(m_CurrentUser, m_PersMgr);

            // The password is written only after the record save succeeds and only when adding; in
            // that case the password result becomes the return value.
            if(saved && base.Adding)
                return SetPassword();

            return saved;
        }

        private bool SetPassword()
        {
            var hash = new HashCompute();

            // The text is trimmed before hashing, while GetPasswordErrors compares the untrimmed
            // boxes; "abc " typed twice passes validation and the hash of "abc" is stored.
            string hashedPassword = hash.GetHash(txtPassword.Text.Trim(), m_CurrentUser.Salt);
          
            // Assumes ParentNode is a UserHeaderNode, as SetUpBlankRecord sets it.
            bool passwordSaved = DatabaseCommands.SetPassword(m_CurrentUser.UserID, hashedPassword, (base.ParentNode as UserHeaderNode).MainOrganisationNode.ConnectionString);

            return passwordSaved;
        }

        public void UpdateParentNode()
        {
            
        } 

        public Collection<string> GetErrorList()
        {
            var errorList = new Collection<string>();

            GetUserNameErrors(errorList);
            GetNameAndEmailErrors(errorList);
  
            // Password rules apply only when adding, matching the password boxes that SetBindings
            // hides in edit mode.
            if(base.Adding)  
                GetPasswordErrors(errorList);

            GetWindowsSidErrors(errorList);

            return errorList;
        }

        private void GetWindowsSidErrors(Collection<string> errorList)
        {
            //Only required if user is linking to SAM Id
            if (String.IsNullOrEmpty(txtWindowsSid.Text?.Trim()))
                return;
            
            if (txtWindowsSid.Text.Length > 113)
                errorList.Add(String.Format(ConfigurationResources.IsInvalid, lblWindowsSid.Text));

            if(txtWindowsSid.Text.Trim().Contains(" "))
                errorList.Add(String.Format(ConfigurationResources.CannotContainAnySpaces, txtWindowsSid.Text));

            if (!m_CurrentUser.IsWindowsSidUnique(txtWindowsSid.Text?.Trim()))
                errorList.Add(String.Format(ConfigurationResources.UnableToCreateCheckForDuplicateX,
                                            "Windows Security ID", Environment.NewLine));
        }

        private void GetPasswordErrors(Collection<string> errorList)
        {
            if(String.IsNullOrEmpty(txtPassword.Text.Trim()))
              errorList.Add(String.Format(ConfigurationResources.IsAMandatoryField, lblPassword.Text));

            // The comparison is case-sensitive, so "Abc" against "abc" is reported as a mismatch.
            if(String.Compare(txtPassword.Text, txtConfirm.Text, false) != 0)
              errorList.Add("Passwords do not match");
        }

        /// <summary>
        /// Stops at the first failure, so this adds at most one message. When adding, the
        /// uniqueness check always runs. When editing, it runs only if the text differs from
        /// m_UserNameOnLoad.
        /// </summary>
        private void GetUserNameErrors(ICollection<string> errorList)
        {
            if(String.IsNullOrEmpty(txtUserName.Text.Trim()))
            {
                errorList.Add(String.Format(ConfigurationResources.IsAMandatoryField, lblUserName.Text));
                return;
            }

            if(txtUserName.Text.Trim().Contains(" "))
            {
               errorList.Add(String.Format(ConfigurationResources.CannotContainAnySpaces, lblUserName.Text));
               return;
            }

            if(base.Adding || m_UserNameOnLoad != txtUserName.Text)
            {
              if(!m_CurrentUser.IsNewUserNameUnique(txtUserName.Text))
                 errorList.Add(String.Format(ConfigurationResources.UnableToCreateCheckForDuplicateX, lblUserName.Text,
                                          Environment.NewLine));
            }
        }

        private void GetNameAndEmailErrors(ICollection<string> errorList)
        {
            if(String.IsNullOrEmpty(txtFullName.Text.Trim()))
               errorList.Add(String.Format( ConfigurationResources.IsAMandatoryField, lblFullName.Text ));

          if (!String.IsNullOrEmpty(txtEmail.Text) && !RegexLibrary.TestValid("^[a-zA-Z0-9!#%&'*+/=?_`{|}~-]+(\\.[a-zA-Z0-9!#%&'*+/=?_`{|}~-]+)*@[a-zA-Z0-9-]+(\\.[a-zA-Z0-9-]+)*\\.(([0-9]{1,3})|([a-zA-Z]{2,3})|(aero|coop|info|museum|name))$", txtEmail.Text))
            errorList.Add(String.Format(ConfigurationResources.IsInvalid, lblEmail.Text));
        }

        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            // Set before SetBindings so it chooses the adding layout.
            base.Adding = true;

            base.ParentNode = parentNode;

            // Only a UserHeaderNode creates and binds a new user; other nodes leave the control
            // unbound.
            UserHeaderNode node = parentNode as UserHeaderNode;
            if(node != null)
            {
                m_PersMgr = node.MainOrganisationNode.Manager;             
                CreateNewUser();
                SetBindings();
            }
        }

        private void SetBindings()
        {

            if(base.Adding)
                HideEditOnlyControls();
            else
                HidePasswordControls();
            
            SetUserBindings();
            SetTeamBindings();
            // Index 0 is always m_CurrentUser, because SetUserBindings has just rebuilt the list
            // with that single item.
            m_UserNameOnLoad = m_UserEntityList[0].UserName;
        }

        private void SetUserBindings()
        {
            m_UserEntityList.Clear();
            m_UserEntityList.Add(m_CurrentUser);
            

            bsUser.DataSource = m_UserEntityList; 
        }

        private void SetTeamBindings()
        {
            m_TeamEntityList.Clear();
            // The null entity goes first so the combo can show "no team" alongside the teams of
            // the user's site.
            m_TeamEntityList.Add(m_PersMgr.GetNullEntity<SecurityObjectModel.Team>());
            m_TeamEntityList.AddRange(DatabaseCommands.GetTeamsForSite(m_CurrentUser.SiteID, m_PersMgr));
            
            bsTeam.DataSource = m_TeamEntityList;
        }


        private void HidePasswordControls()
        {
            lblPassword.Visible = false;
            lblConfirm.Visible = false;
            txtPassword.Visible = false;
            txtConfirm.Visible = false;
            lblMandatoryConfirm.Visible = false;
            lblMandatoryPassword.Visible = false;
        }

        /// <summary>
        /// In adding mode, the team selector and the Set Password button are hidden. The password
        /// boxes are cleared so entry starts empty.
        /// </summary>
        private void HideEditOnlyControls()
        {
            btnSetPassword.Visible = false;
            cboTeam.Enabled = false;
            cboTeam.Visible = false;
            lblTeam.Visible = false;     
            txtPassword.Text = string.Empty;
            txtConfirm.Text = string.Empty;
        }

        private void CreateNewUser()
        {
            m_Controller.CreateNewUser();
            m_CurrentUser = m_Controller.UserEntity;
        }

        private void cboTeam_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Commits the new team selection to the bound user straight away rather than waiting
            // for SaveData.
            bsUser.EndEdit();
        }

        private void cmdSetPassword_Click(object sender, EventArgs e)
        {
            // The dialog receives the user's salt, and its returned string is passed to
            // SetPassword without any hashing here.
            string newPassword = PasswordDialogBox.DialogShow(ParentPropertyPage.ParentSheet, m_CurrentUser.Salt);
            string connectionString;
            // The connection string comes from a UserHeaderNode when adding and from a UserNode
            // when editing.
            if (base.Adding)
                connectionString = (base.ParentNode as UserHeaderNode).MainOrganisationNode.ConnectionString;
            else
                connectionString = ((UserNode)(base.ParentNode)).MainOrganisationNode.ConnectionString;

            DatabaseCommands.SetPassword(m_CurrentUser.UserID, newPassword, connectionString);
        }

        protected override void BeforeClose()
        {
            // Discards changes that were bound but never saved.
            m_PersMgr.RejectChanges();
        }

    #endregion Methods

        private void txtUserName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks typed spaces only; pasted spaces are still caught by GetUserNameErrors.
            if (e.KeyChar == ' ')
            {
                e.Handled = true;
            }
        }
    }


    [Serializable]
    class UserDetailsPropertyPage : MmcPropertyPage
    {

        #region Constructors
        public UserDetailsPropertyPage(ScopeNode node)
            : base(node)
        {
            // Create the dialog and
            // hook it up to the property page.
            UserDetailsPropertiesUserControl displayUserControl =
                new UserDetailsPropertiesUserControl(this);
            base.ChildControl = displayUserControl;
            // The title comes from the control's Tag, which the designer sets.
            base.Control = displayUserControl;
            // Add the property pages title.
            Title = Control.Tag.ToString();
        }

        #endregion Constructors

        #region Methods

        protected override void OnCancel()
        {
            var userNode = ParentNode as UserNode;
            // Rolls back only when the parent is a UserNode, through that entity's own persistence
            // manager.
            if(userNode != null)
            {
                userNode.UserEntity.PersistenceManager.RejectChanges();
            }
        }

        #endregion Methods


    }


}
