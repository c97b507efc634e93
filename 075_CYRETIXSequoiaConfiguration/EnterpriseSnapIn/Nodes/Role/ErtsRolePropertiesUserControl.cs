/*
 * Shows one ERTS role in a WinForms property panel, binds its fields to controls and passes badge
 * and save actions to an ErtsRoleController. The constructors that take a page or a node require
 * that controller type. Then either DefaultControls (an existing role under a RoleNode) or
 * SetUpBlankRecord (a new role under a RoleHeaderNode) sets ParentNode and calls SetBindings,
 * which puts the role as the only item in a list behind bsErtsRole. SaveData and GetErrorList
 * first push pending control edits into the role with EndEdit, and UpdateParentNode then adds a
 * node for a new role or renames the existing one. The badge list box is not bound; AddBadgeToList
 * and RemoveBadgeFromList change its items, each of which wraps a Badge.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    /// <summary>
    /// User control for ERTS role properties.
    /// </summary>
    public class ErtsRolePropertiesUserControl : RoleUserControlBase, IPropertiesUserControl
    {
        #region Private Variables

        /// <summary>
        /// Controller that builds the role browser node and handles the busines logic for the view.
        /// </summary>
        private ErtsRoleController m_ErtsRoleController;

        /// <summary>
        /// Entity List used for Role Binding Source
        /// </summary>
        private EntityList<ErtsRole> m_ErtsRoleList = new EntityList<ErtsRole>();

        #endregion

        #region UI definitions
        /// <summary>
        /// Owns the two binding sources and the binding manager, so Dispose releases them through
        /// this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Maps each text box and check box to an ErtsRole property path, such as
        /// Settings.RenominateOnFrn, through bsErtsRole.
        /// </summary>
        private FensaFen.UI.WinForms.ControlBindingManager cbmErtsRole;
        private System.Windows.Forms.BindingSource bsErtsRole;
        private System.Windows.Forms.TextBox txtRoleName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.CheckBox chkBoxIsAirlineFallbackShed;
        private System.Windows.Forms.CheckBox chkBoxRequireWarehouseLocation;
        private System.Windows.Forms.CheckBox chkBoxPrintReleaseNoteOnClearance;
        private System.Windows.Forms.CheckBox chkBoxCreatePrearrivalFromP5;
        private System.Windows.Forms.CheckBox chkBoxRenominateOnFrn;
        private System.Windows.Forms.Label lblRoleName;
        private System.Windows.Forms.Label lblDescription;
        /// <summary>
        /// Gets its data from the controller's BadgeCodes in SetBindings, not from the list box.
        /// </summary>
        private System.Windows.Forms.BindingSource bsBadgeCodes;
        private System.Windows.Forms.TextBox txtPrintClientName;
        private System.Windows.Forms.Label printClientNameLabel;
        private System.Windows.Forms.Label lblMandatoryIndicatorRoleName;
        private System.Windows.Forms.Label lblMandatoryFlag;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds BadgeViewObject items, which only AddBadgeToList and RemoveBadgeFromList add or
        /// remove.
        /// </summary>
        private System.Windows.Forms.ListBox lstErtsBadges;
        private System.Windows.Forms.Button btnAddErtsBadge;
        private System.Windows.Forms.Label lblErtsBadges;

        #endregion

        #region Constructor
        /// <summary>
        /// Instantiates a user control for ERTS role properties without the property page and scoped node.
        /// </summary>
        public ErtsRolePropertiesUserControl()
        {
            // Sets no controller, so the methods that use m_ErtsRoleController need one of the
            // other constructors.
            InitializeComponent();
        }

        /// <summary>
        /// Instantiates a user control for ERTS role properties with the property page and controller.
        /// </summary>
        /// <param name="parentPage">Property page containing this user control.</param>
        /// <param name="controller">Controller that builds the role browser node and handles the busines logic for the view.</param>
        public ErtsRolePropertiesUserControl(MmcPropertyPage parentPage, IRoleController controller) : base(parentPage, controller)
        {
            InitializeComponent();
            // Runs after the base constructor and InitializeComponent, so a controller of the
            // wrong type fails construction with ArgumentException.
            SetErtsRoleController(controller);
        }

        /// <summary>
        /// Instantiates a user control for ERTS role properties with the scope node and controller.
        /// </summary>
        /// <param name="parentNode">Scoped node containing this user control.</param>
        /// <param name="controller">Controller that builds the role browser node and handles the busines logic for the view.</param>
        public ErtsRolePropertiesUserControl(ScopeNode parentNode, IRoleController controller)  : base(parentNode, controller)
        {
            InitializeComponent();
            SetErtsRoleController(controller);
        }

        /// <summary>
        /// Sets the controller for this user control.
        /// </summary>
        /// <param name="controller">Controller that must be an ERTS role controller.</param>
        private void SetErtsRoleController(IRoleController controller)
        {
            // The as cast gives null both for a null controller and for any other IRoleController
            // type, so both cases throw.
            m_ErtsRoleController = controller as ErtsRoleController;
            if (m_ErtsRoleController == null)
            {
                throw new System.ArgumentException(ConfigurationResources.ControllerPassedInIsOfWrongType);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Binds the data to the user controls.
        /// </summary>
        /// <param name="parentNode">Scoped node containing this user control.</param>
        public void DefaultControls(ScopeNode parentNode)
        {
            // Only a RoleNode supplies RoleEntity; any other node type, or null, throws
            // InvalidOperationException.
            RoleNode node = parentNode as RoleNode;
            if (node == null)
            {
                throw new System.InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }
            // Stored before binding because UpdateParentNode later uses ParentNode.
            ParentNode = node;
            SetBindings(node.RoleEntity);
        }

        /// <summary>
        /// This methods sets the data binding sources.
        /// </summary>
        /// <param name="role">Instance of role being bound to the controls.</param>
        private void SetBindings(IRole role)
        {
            // A role of another IRole type, or null, throws instead of binding.
            ErtsRole user = role as ErtsRole;
            if (user == null)
            {
                throw new System.InvalidOperationException(ConfigurationResources.RoleIsNotOfTheCorrectType);
            }

            bsBadgeCodes.DataSource = m_ErtsRoleController.BadgeCodes;

            // Clearing before adding keeps exactly one item in the list, so m_ErtsRoleList[0] in
            // UpdateParentNode is the role now shown, and a second call replaces the role instead
            // of appending.
            m_ErtsRoleList.Clear();
            m_ErtsRoleList.Add(user);
            bsErtsRole.DataSource = m_ErtsRoleList;
        }

        /// <summary>
        /// this method saves the data and handles a save exception caused by a duplicate role name.
        /// </summary>
        /// <returns>True if data has been saved successfully; otherwise, false.</returns>
        public bool SaveData()
        {
            // Pushes the value still being edited in a control into the ErtsRole, so the save sees
            // the latest input.
            bsErtsRole.EndEdit();
            bool saveResult = false;
            try
            {
                saveResult = Controller.SaveRole();
            }
            catch (PersistenceManagerSaveException saveException )
            {
                // Only this exception type is caught; the role name label text goes to the base
                // helper, and saveResult stays false. Other exceptions propagate to the caller.
                HandleUniqueRoleNameConstraint(saveException, lblRoleName.Text);
            }
            return saveResult;
        }

        /// <summary>
        /// This method updates the parent node with the name of the role so the name is not blank on the user interface.
        /// </summary>
        public void UpdateParentNode()
        {
            // For a new role, ParentNode was set to a RoleHeaderNode by SetUpBlankRecord, and the
            // new RoleNode is built from the bound entity under that header's
            // MainOrganisationNode.
            if (Adding)
            {
                RoleNode node = new RoleNode();
                node.SetupNode(m_ErtsRoleList[0], (ParentNode as RoleHeaderNode).MainOrganisationNode);
                ParentNode.Children.Add(node);
            }
            else
            {
                // Renames the node of the property page, not ParentNode, using the name now held
                // in the bound role.
                ParentPage.ParentNode.DisplayName = m_ErtsRoleList[0].RoleName;
            }
        }

        /// <summary>
        /// This method gets the error list and returns it as a generic list.
        /// </summary>
        /// <returns>List of error messages.</returns>
        public System.Collections.ObjectModel.Collection<string> GetErrorList()
        {
            // Commits pending edits first so the controller checks the current values.
            bsErtsRole.EndEdit();
            return m_ErtsRoleController.GetErrorListForErtsRolePropertyUserControl();
        }

        /// <summary>
        /// This methods sets up a records for an Role attached to the specified node.
        /// </summary>
        /// <param name="parentNode">This is the node containing information about the role.</param>
        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            RoleHeaderNode node = parentNode as RoleHeaderNode;
            if (node == null)
            {
                throw new System.InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }
            ParentNode = node;
            // If CreateNewEntity returns something other than ErtsRole, entity is null and
            // SetBindings throws.
            ErtsRole entity = Controller.CreateNewEntity() as ErtsRole;
            SetBindings(entity);
        }

        /// <summary>
        /// This method is called when the the add button is pressed.
        /// </summary>
        /// <param name="sender">Button which invokes this method.</param>
        /// <param name="e">Event arguments</param>
        private void OnBtnAddErtsBadgeClick(object sender, System.EventArgs e)
        {
            // The list box is not changed here; only AddBadgeToList adds items to it.
            m_ErtsRoleController.AddErtsBadge();

        }

        /// <summary>
        /// This method is called when the the remove button is pressed.
        /// </summary>
        /// <param name="sender">Button which invokes this method.</param>
        /// <param name="e">Event arguments</param>
        private void OnBtnRemoveErtsBadgeClick(object sender, System.EventArgs e)
        {
            // With no selection nothing happens; only one selected item leads to a removal.
            if (lstErtsBadges.SelectedItems.Count == 1)
            {
                // The controller gets the wrapped Badge, not the view object shown in the list.
                m_ErtsRoleController.RemoveErtsBadge(((BadgeViewObject)lstErtsBadges.SelectedItem).WrappedBadge);
            }
        }

        /// <summary>
        /// Adds a badge to the badge list box.
        /// </summary>
        /// <param name="badgeToShow">Badge to show in the list.</param>
        public void AddBadgeToList(Badge badgeToShow)
        {
            // Wrapping lets the list box show each badge's RoleDisplay text through
            // BadgeViewObject.ToString.
            BadgeViewObject viewBadge = new BadgeViewObject(badgeToShow);
            lstErtsBadges.Items.Add(viewBadge);
        }

        /// <summary>
        /// Removes the badge from the badge list box.
        /// </summary>
        /// <param name="badgeToRemove">Badge to remove from the list.</param>
        public void RemoveBadgeFromList(Badge badgeToRemove)
        {
            BadgeViewObject viewBadge = null;
            // Finds the first item whose wrapped badge is == badgeToRemove; items that are not
            // BadgeViewObject are skipped.
            foreach (object item in lstErtsBadges.Items)
            {
                BadgeViewObject b = item as BadgeViewObject;
                if (b != null)
                {
                    if (b.WrappedBadge == badgeToRemove)
                    {
                        viewBadge = b;
                        // The removal waits until after the loop, because changing Items during
                        // foreach would break the enumeration.
                        break;
                    }
                }
            }
            // A badge not in the list leaves the list unchanged.
            if (viewBadge != null)
            {
                lstErtsBadges.Items.Remove(viewBadge);
            }
        }
        #endregion

        #region Designer Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter dcIsAirlineFallbackShed = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Normal);
            FensaFen.UI.DefaultConverter dcRequireWarehouseLocation = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Normal);
            FensaFen.UI.DefaultConverter dcPrintReleaseNoteOnClearance = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Normal);
            FensaFen.UI.DefaultConverter dcCreatePrearrivalFromP5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Normal);
            FensaFen.UI.DefaultConverter dcRenominateOnFrn = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Normal);
            this.bsBadgeCodes = new System.Windows.Forms.BindingSource(this.components);
            this.cbmErtsRole = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bsErtsRole = new System.Windows.Forms.BindingSource(this.components);
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.chkBoxIsAirlineFallbackShed = new System.Windows.Forms.CheckBox();
            this.chkBoxRequireWarehouseLocation = new System.Windows.Forms.CheckBox();
            this.chkBoxPrintReleaseNoteOnClearance = new System.Windows.Forms.CheckBox();
            this.chkBoxCreatePrearrivalFromP5 = new System.Windows.Forms.CheckBox();
            this.chkBoxRenominateOnFrn = new System.Windows.Forms.CheckBox();
            this.txtPrintClientName = new System.Windows.Forms.TextBox();
            this.lblRoleName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.printClientNameLabel = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorRoleName = new System.Windows.Forms.Label();
            this.lblMandatoryFlag = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lstErtsBadges = new System.Windows.Forms.ListBox();
            this.btnAddErtsBadge = new System.Windows.Forms.Button();
            this.lblErtsBadges = new System.Windows.Forms.Label();
            System.Windows.Forms.Button _btnRemoveErtsBadge = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bsBadgeCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmErtsRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsErtsRole)).BeginInit();
            this.SuspendLayout();
            // 
            // cbmErtsRole
            // 
            this.cbmErtsRole.BindingSource = this.bsErtsRole;
            this.cbmErtsRole.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.ErtsRole);
            this.cbmErtsRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRoleName, typeof(CYRETIX.Sequoia.SecurityObjectModel.ErtsRole), "RoleName"));
            this.cbmErtsRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.SecurityObjectModel.ErtsRole), "Description"));
            this.cbmErtsRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkBoxIsAirlineFallbackShed, typeof(CYRETIX.Sequoia.SecurityObjectModel.ErtsRole), "Settings.IsAirlineFallbackShed", dcIsAirlineFallbackShed));
            this.cbmErtsRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkBoxRequireWarehouseLocation, typeof(CYRETIX.Sequoia.SecurityObjectModel.ErtsRole), "Settings.RequireWarehouseLocation", dcRequireWarehouseLocation));
            this.cbmErtsRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkBoxPrintReleaseNoteOnClearance, typeof(CYRETIX.Sequoia.SecurityObjectModel.ErtsRole), "Settings.PrintReleaseNoteOnClearance", dcPrintReleaseNoteOnClearance));
            this.cbmErtsRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkBoxCreatePrearrivalFromP5, typeof(CYRETIX.Sequoia.SecurityObjectModel.ErtsRole), "Settings.CreatePrearrivalFromP5", dcCreatePrearrivalFromP5));
            this.cbmErtsRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkBoxRenominateOnFrn, typeof(CYRETIX.Sequoia.SecurityObjectModel.ErtsRole), "Settings.RenominateOnFrn", dcRenominateOnFrn));
            this.cbmErtsRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPrintClientName, typeof(CYRETIX.Sequoia.SecurityObjectModel.ErtsRole), "PrintClientName"));
            // 
            // bsErtsRole
            // 
            this.bsErtsRole.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.ErtsRole);
            // 
            // txtRoleName
            // 
            this.txtRoleName.Location = new System.Drawing.Point(112, 8);
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Size = new System.Drawing.Size(255, 20);
            this.txtRoleName.TabIndex = 2;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(112, 32);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(255, 20);
            this.txtDescription.TabIndex = 4;
            // 
            // chkBoxIsAirlineFallbackShed
            // 
            this.chkBoxIsAirlineFallbackShed.AutoSize = true;
            this.chkBoxIsAirlineFallbackShed.Location = new System.Drawing.Point(114, 193);
            this.chkBoxIsAirlineFallbackShed.Name = "chkBoxIsAirlineFallbackShed";
            this.chkBoxIsAirlineFallbackShed.Size = new System.Drawing.Size(136, 17);
            this.chkBoxIsAirlineFallbackShed.TabIndex = 12;
            this.chkBoxIsAirlineFallbackShed.Text = "Is Airline Fallback Shed";
            // 
            // chkBoxRequireWarehouseLocation
            // 
            this.chkBoxRequireWarehouseLocation.AutoSize = true;
            this.chkBoxRequireWarehouseLocation.Location = new System.Drawing.Point(114, 217);
            this.chkBoxRequireWarehouseLocation.Name = "chkBoxRequireWarehouseLocation";
            this.chkBoxRequireWarehouseLocation.Size = new System.Drawing.Size(165, 17);
            this.chkBoxRequireWarehouseLocation.TabIndex = 13;
            this.chkBoxRequireWarehouseLocation.Text = "Require Warehouse Location";
            // 
            // chkBoxPrintReleaseNoteOnClearance
            // 
            this.chkBoxPrintReleaseNoteOnClearance.AutoSize = true;
            this.chkBoxPrintReleaseNoteOnClearance.Location = new System.Drawing.Point(114, 241);
            this.chkBoxPrintReleaseNoteOnClearance.Name = "chkBoxPrintReleaseNoteOnClearance";
            this.chkBoxPrintReleaseNoteOnClearance.Size = new System.Drawing.Size(183, 17);
            this.chkBoxPrintReleaseNoteOnClearance.TabIndex = 14;
            this.chkBoxPrintReleaseNoteOnClearance.Text = "Print Release Note On Clearance";
            // 
            // chkBoxCreatePrearrivalFromP5
            // 
            this.chkBoxCreatePrearrivalFromP5.AutoSize = true;
            this.chkBoxCreatePrearrivalFromP5.Location = new System.Drawing.Point(114, 265);
            this.chkBoxCreatePrearrivalFromP5.Name = "chkBoxCreatePrearrivalFromP5";
            this.chkBoxCreatePrearrivalFromP5.Size = new System.Drawing.Size(146, 17);
            this.chkBoxCreatePrearrivalFromP5.TabIndex = 15;
            this.chkBoxCreatePrearrivalFromP5.Text = "Create Prearrival From P5";
            // 
            // chkBoxRenominateOnFrn
            // 
            this.chkBoxRenominateOnFrn.AutoSize = true;
            this.chkBoxRenominateOnFrn.Location = new System.Drawing.Point(114, 289);
            this.chkBoxRenominateOnFrn.Name = "chkBoxRenominateOnFrn";
            this.chkBoxRenominateOnFrn.Size = new System.Drawing.Size(118, 17);
            this.chkBoxRenominateOnFrn.TabIndex = 16;
            this.chkBoxRenominateOnFrn.Text = "Renominate On Frn";
            // 
            // txtPrintClientName
            // 
            this.txtPrintClientName.Location = new System.Drawing.Point(112, 56);
            this.txtPrintClientName.Name = "txtPrintClientName";
            this.txtPrintClientName.Size = new System.Drawing.Size(255, 20);
            this.txtPrintClientName.TabIndex = 7;
            // 
            // lblRoleName
            // 
            this.lblRoleName.AutoSize = true;
            this.lblRoleName.Location = new System.Drawing.Point(8, 8);
            this.lblRoleName.Name = "lblRoleName";
            this.lblRoleName.Size = new System.Drawing.Size(60, 13);
            this.lblRoleName.TabIndex = 0;
            this.lblRoleName.Text = "Role Name";
            this.lblRoleName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(8, 35);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // printClientNameLabel
            // 
            this.printClientNameLabel.AutoSize = true;
            this.printClientNameLabel.Location = new System.Drawing.Point(8, 59);
            this.printClientNameLabel.Name = "printClientNameLabel";
            this.printClientNameLabel.Size = new System.Drawing.Size(88, 13);
            this.printClientNameLabel.TabIndex = 5;
            this.printClientNameLabel.Text = "Print Client Name";
            this.printClientNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMandatoryIndicatorRoleName
            // 
            this.lblMandatoryIndicatorRoleName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorRoleName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorRoleName.Location = new System.Drawing.Point(102, 11);
            this.lblMandatoryIndicatorRoleName.Name = "lblMandatoryIndicatorRoleName";
            this.lblMandatoryIndicatorRoleName.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryIndicatorRoleName.TabIndex = 1;
            this.lblMandatoryIndicatorRoleName.Text = "*";
            // 
            // lblMandatoryFlag
            // 
            this.lblMandatoryFlag.AutoSize = true;
            this.lblMandatoryFlag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryFlag.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryFlag.Location = new System.Drawing.Point(27, 330);
            this.lblMandatoryFlag.Name = "lblMandatoryFlag";
            this.lblMandatoryFlag.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryFlag.TabIndex = 17;
            this.lblMandatoryFlag.Text = "*";
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(39, 330);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(128, 13);
            this.lblInstruction.TabIndex = 18;
            this.lblInstruction.Text = "indicates mandatory fields";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(102, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(8, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "*";
            // 
            // lstErtsBadges
            // 
            this.lstErtsBadges.FormattingEnabled = true;
            this.lstErtsBadges.Location = new System.Drawing.Point(114, 83);
            this.lstErtsBadges.Name = "lstErtsBadges";
            this.lstErtsBadges.Size = new System.Drawing.Size(194, 95);
            this.lstErtsBadges.TabIndex = 9;
            // 
            // _btnRemoveErtsBadge
            // 
            _btnRemoveErtsBadge.Location = new System.Drawing.Point(314, 155);
            _btnRemoveErtsBadge.Name = "btnRemoveErtsBadge";
            _btnRemoveErtsBadge.Size = new System.Drawing.Size(55, 23);
            _btnRemoveErtsBadge.TabIndex = 11;
            _btnRemoveErtsBadge.Text = "&Remove";
            _btnRemoveErtsBadge.UseVisualStyleBackColor = true;
            _btnRemoveErtsBadge.Click += new System.EventHandler(this.OnBtnRemoveErtsBadgeClick);
            // 
            // btnAddErtsBadge
            // 
            this.btnAddErtsBadge.Location = new System.Drawing.Point(314, 126);
            this.btnAddErtsBadge.Name = "btnAddErtsBadge";
            this.btnAddErtsBadge.Size = new System.Drawing.Size(55, 23);
            this.btnAddErtsBadge.TabIndex = 10;
            this.btnAddErtsBadge.Text = "&Add";
            this.btnAddErtsBadge.UseVisualStyleBackColor = true;
            this.btnAddErtsBadge.Click += new System.EventHandler(this.OnBtnAddErtsBadgeClick);
            // 
            // lblErtsBadges
            // 
            this.lblErtsBadges.Location = new System.Drawing.Point(10, 83);
            this.lblErtsBadges.Name = "lblErtsBadges";
            this.lblErtsBadges.Size = new System.Drawing.Size(100, 39);
            this.lblErtsBadges.TabIndex = 8;
            this.lblErtsBadges.Text = "QUANEBEX Badge Codes";
            this.lblErtsBadges.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ErtsRolePropertiesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstErtsBadges);
            this.Controls.Add(_btnRemoveErtsBadge);
            this.Controls.Add(this.btnAddErtsBadge);
            this.Controls.Add(this.lblErtsBadges);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMandatoryFlag);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblMandatoryIndicatorRoleName);
            this.Controls.Add(this.txtPrintClientName);
            this.Controls.Add(this.printClientNameLabel);
            this.Controls.Add(this.chkBoxRenominateOnFrn);
            this.Controls.Add(this.chkBoxCreatePrearrivalFromP5);
            this.Controls.Add(this.chkBoxPrintReleaseNoteOnClearance);
            this.Controls.Add(this.chkBoxRequireWarehouseLocation);
            this.Controls.Add(this.chkBoxIsAirlineFallbackShed);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtRoleName);
            this.Controls.Add(this.lblRoleName);
            this.Name = "ErtsRolePropertiesUserControl";
            this.Tag = "QUANEBEX Role";
            ((System.ComponentModel.ISupportInitialize)(this.bsBadgeCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmErtsRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsErtsRole)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Private Helper Classes and Definitions

        /// <summary>
        /// The view object which wraps a badge.
        /// </summary>
        private class BadgeViewObject
        {
            /// <summary>
            /// The Badge this list item stands for; RemoveBadgeFromList compares it with == to find
            /// the item.
            /// </summary>
            public Badge WrappedBadge { get; set; }

            public BadgeViewObject(Badge badgeToWrap)
            {
                WrappedBadge = badgeToWrap;
            }

            public override string ToString()
            {
                // The list box uses this text for the item, so a null WrappedBadge would throw
                // when the item is drawn.
                return this.WrappedBadge.RoleDisplay;
            }
        }
        #endregion
    }
}
