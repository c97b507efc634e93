namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.User
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.SecurityObjectModel;
    using FensaFen.Persistence;
    using CYRETIX.Sequoia.Configuration.Properties;

    #endregion Using Directives

    /// <summary>
    /// This is the Add Security Role to User dialog
    /// </summary>
    public class AddRoleToUserDialog : Form
    {
        #region Field Variables

        /// <summary>
        /// A reference to the current user
        /// </summary>
        private readonly User m_CurrentUser;

        /// <summary>
        /// A column sorter for short the Roles
        /// </summary>
        private readonly ListViewColumnSorter m_RolesColumnSorter = new ListViewColumnSorter();

        #endregion Field Variables

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="AddRoleToUserDialog"/> class.
        /// </summary>
        public AddRoleToUserDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddRoleToUserDialog"/> class.
        /// </summary>
        /// <param name="currentUser">The current user.</param>
        public AddRoleToUserDialog(User currentUser)
        {
            InitializeComponent();

            m_CurrentUser = currentUser;
            ConfigureListView();
            PopulateListView();
        }

        #endregion Ctor

        #region Public Methods

        /// <summary>
        /// This preforms the dialog show. 
        /// </summary>
        /// <param name="currentUser">User.</param>
        public static bool DialogShow(User currentUser)
        {
            AddRoleToUserDialog form = new AddRoleToUserDialog(currentUser);
            bool result = form.ShowDialog() == DialogResult.OK;
            form.Dispose();

            return result;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Configures the list view.
        /// </summary>
        private void ConfigureListView()
        {
            m_RolesColumnSorter.Order = SortOrder.Ascending;
            lvwAvailableRoles.ListViewItemSorter = m_RolesColumnSorter;

            imlRole.Images.Add("role", Resources.imgRole);
        }

        /// <summary>
        /// Populates the list view.
        /// </summary>
        private void PopulateListView()
        {
            FensaFen.Persistence.EntityList<RoleBase> allRoles = DatabaseCommands.GetRoleBasesForOrganisation(m_CurrentUser.PersistenceManager);

            // work out which roles the user doesnt already have                          
            EntityList<RoleBase> userRoles = new EntityList<RoleBase>(m_CurrentUser.Roles);
            foreach (RoleBase role in allRoles.Where(role => userRoles.Where(x => ((IRole)x).RoleType == ((IRole)role).RoleType).Count() == 0))
            {
                AddRoleToListView(role);
            }
        }

        /// <summary>
        /// Adds the role to list view.
        /// </summary>
        /// <param name="role">The role.</param>
        private void AddRoleToListView(RoleBase role)
        {
            IRole businessrole = role as IRole;
            if (businessrole == null)
            {
                return;
            }

            ListViewItem newItem = new ListViewItem(new[] { businessrole.RoleName, businessrole.Description }, "role");
            newItem.Tag = role;
            newItem.Name = businessrole.RoleID.ToString();
            lvwAvailableRoles.Items.Add(newItem);
        }

        /// <summary>
        /// Handles the Click event of the btnOk.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            ApplySelectedRolesToUser();
        }

        /// <summary>
        /// Applies the selected roles to user.
        /// </summary>
        private void ApplySelectedRolesToUser()
        {
            foreach (ListViewItem selectedItem in lvwAvailableRoles.SelectedItems)
            {
                IRole role = selectedItem.Tag as IRole;
                if (role != null)
                {
                    m_CurrentUser.AddRoleToUser<IRole>(role);
                }
            }
        }

        /// <summary>
        /// Handles the ColumnClick event of the lvwAvailableRoles.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ColumnClickEventArgs"/> instance containing the event data.</param>
        private void lvwAvailableRoles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            m_RolesColumnSorter.SortColumn = e.Column;
            m_RolesColumnSorter.Order = m_RolesColumnSorter.Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            lvwAvailableRoles.ListViewItemSorter = null;
            lvwAvailableRoles.ListViewItemSorter = m_RolesColumnSorter;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the lvwAvailableRoles.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lvwAvailableRoles_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView view = (ListView)sender;
            DeselectAll(view);
        }

        /// <summary>
        /// Handles the MouseDown event of the lvwAvailableRoles.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void lvwAvailableRoles_MouseDown(object sender, MouseEventArgs e)
        {
            ListView view = (ListView)sender;
            DeselectAll(view);
        }

        /// <summary>
        /// Unselects all the items in the list of roles
        /// </summary>
        /// <param name="view">The list view to deselect</param>
        private void DeselectAll(ListView view)
        {
            bool? control = view.Tag as bool?;
            if (control != true)
            {
                return;
            }

            view.Tag = false;
            HandleSelectAll(false);
        }

        /// <summary>
        /// Handles the KeyDown event of the lvwAvailableRoles.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void lvwAvailableRoles_KeyDown(object sender, KeyEventArgs e)
        {
            ListView view = (ListView)sender;
            bool control = view.Tag as bool? == true;
            if (e.Control && e.KeyCode == Keys.A && !control)
            {
                HandleSelectAll(true);
                view.Tag = true;
            }
        }

        /// <summary>
        /// Handles the select all.
        /// </summary>
        /// <param name="selectionValue">The selection value.</param>
        private void HandleSelectAll(bool selectionValue)
        {
            lvwAvailableRoles.BeginUpdate();
            foreach (ListViewItem lvi in lvwAvailableRoles.Items)
            {
                lvi.Selected = selectionValue;
            }

            lvwAvailableRoles.EndUpdate();
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lvwAvailableRoles = new System.Windows.Forms.ListView();
            this.colAvailableRole = new System.Windows.Forms.ColumnHeader();
            this.colUserRoleDescription = new System.Windows.Forms.ColumnHeader();
            this.imlRole = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(293, 323);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(212, 323);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lvwAvailableRoles
            // 
            this.lvwAvailableRoles.AllowDrop = true;
            this.lvwAvailableRoles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAvailableRole,
            this.colUserRoleDescription});
            this.lvwAvailableRoles.FullRowSelect = true;
            this.lvwAvailableRoles.LargeImageList = this.imlRole;
            this.lvwAvailableRoles.Location = new System.Drawing.Point(12, 12);
            this.lvwAvailableRoles.Name = "lvwAvailableRoles";
            this.lvwAvailableRoles.Size = new System.Drawing.Size(356, 303);
            this.lvwAvailableRoles.SmallImageList = this.imlRole;
            this.lvwAvailableRoles.TabIndex = 9;
            this.lvwAvailableRoles.UseCompatibleStateImageBehavior = false;
            this.lvwAvailableRoles.View = System.Windows.Forms.View.Details;
            this.lvwAvailableRoles.SelectedIndexChanged += new System.EventHandler(this.lvwAvailableRoles_SelectedIndexChanged);
            this.lvwAvailableRoles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwAvailableRoles_ColumnClick);
            this.lvwAvailableRoles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvwAvailableRoles_MouseDown);
            this.lvwAvailableRoles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvwAvailableRoles_KeyDown);
            // 
            // colAvailableRole
            // 
            this.colAvailableRole.Text = "Available Roles";
            this.colAvailableRole.Width = 104;
            // 
            // colUserRoleDescription
            // 
            this.colUserRoleDescription.Text = "Description";
            this.colUserRoleDescription.Width = 248;
            // 
            // imlRole
            // 
            this.imlRole.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imlRole.ImageSize = new System.Drawing.Size(16, 16);
            this.imlRole.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // AddRoleToUserDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 354);
            this.Controls.Add(this.lvwAvailableRoles);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRoleToUserDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Security Role to User";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion Private Methods
        private IContainer components;
        private Button btnCancel;
        private Button btnOk;
        private ListView lvwAvailableRoles;
        private ColumnHeader colAvailableRole;
        private ColumnHeader colUserRoleDescription;
        private ImageList imlRole;
    }
}
