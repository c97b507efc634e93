/*
 * Edits a customs badge inside the management console, either an existing badge (DefaultControls)
 * or a new one (SetUpBlankRecord); one of the two must run before any other member, because they
 * set the persistence manager and load the controller. All badge data and changes go through the
 * controller; the control only builds the bindings and forwards user actions. The gateway list box
 * and the default-gateway combo each bind to their own list, and the combo's list is copied from
 * the list box's. That is why every change to gateways or the default gateway rebuilds both, and
 * detaches the CurrentChanged handler before reattaching it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Configuration.Properties;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using FensaFen.Util;
using BadgeMode=CYRETIX.Sequoia.SecurityObjectModel.BadgeMode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.CustomsBadge
{
    public partial class CustomsBadgeNodePropertiesUserControl : PropertyUserControl, IPropertiesUserControl
    {
        /// <summary>
        /// Manager from the main organisation node; SetBindings makes it the global default before
        /// any binding is built.
        /// </summary>
        private PersistenceManager m_Manager;

        /// <summary>
        /// Holds the badge being edited; it stays null when the parameterless constructor is used,
        /// so members that call it need one of the other constructors.
        /// </summary>
        private readonly ICustomsBadgeController m_Controller;
        /// <summary>
        /// Copy of the badge's gateways that backs the list box; a new list is built on every
        /// rebind.
        /// </summary>
        private EntityList<Gateway> m_GatewayList;
        /// <summary>
        /// Copy of the gateway list for the default combo; it can also hold an extra null entity
        /// when the badge has no default.
        /// </summary>
        private EntityList<Gateway> m_DefaultGatewayList;

        public CustomsBadgeNodePropertiesUserControl()
        {
            InitializeComponent();
        }

        public CustomsBadgeNodePropertiesUserControl(MmcPropertyPage propertyPage, ICustomsBadgeController controller)
            : base(propertyPage)
        {
            // Designer controls must exist before the controller is stored and before any binding
            // method runs.
            InitializeComponent();
            m_Controller = controller;
        }

        public CustomsBadgeNodePropertiesUserControl(ScopeNode parentNode, ICustomsBadgeController controller)
        {
            InitializeComponent();
            // No property page is passed to the base here, so ParentPropertyPage can be null and
            // the click handler falls back to a plain MessageBox.
            ParentNode = parentNode;
            m_Controller = controller;
        }

        public void DefaultControls(ScopeNode parentNode)
        {
           // Edit mode requires the badge's own node; any other node type throws before any state
           // changes.
           var customsBadgeNode = parentNode as CustomsBadgeNode;
            if (customsBadgeNode == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidScopeNodePassedCustomsBadgeNodeExpected);
            }
            Adding = false;
            ParentNode = customsBadgeNode;
            m_Manager = customsBadgeNode.MainOrganisationNode.Manager;

            // The controller must be loaded with the badge before SetBindings, which reads its
            // data sources.
            m_Controller.SetupController(customsBadgeNode.BadgeEntity);
            SetBindings();
        }

        public bool SaveData()
        {
            // Only checked items are passed on; the controller takes this list as the badge's full
            // set of associated functions.
            var associatedFunctions = clbFunctions.CheckedItems.Cast<object>().Select(item => item as BadgeFunctionsViewObject).ToList();
            m_Controller.SetAssociatedFunctions(associatedFunctions);
            return m_Controller.SaveChanges();
        }

        public void UpdateParentNode()
        {
            // After an add, a child node is created and the control is reset for another new
            // badge; after an edit, only the node's display name is updated to the badge role.
            if (Adding)
            {
                CreateNode();
                return;
            }
            ParentNode.DisplayName = m_Controller.BadgeEntity.Role;
        }

        public Collection<string> GetErrorList()
        {
            // An empty collection means the badge passed validation; messages keep the
            // controller's order.
            var errorList = new Collection<string>();
            var validationResults = m_Controller.ValidateBadgeEntity();

            foreach (IFailedValidationResult validation in validationResults)
            {
                errorList.Add(validation.ErrorMessage);
            }

            return errorList;
        }

        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            // Add mode requires the header node that will later own the new badge node.
            var customsBadgeHeaderNode = parentNode as CustomsBadgeHeaderNode;

            if (customsBadgeHeaderNode == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidParentNodePassedCustomsBadgeHeaderNodeExpected);
            }

            Adding = true;

            ParentNode = customsBadgeHeaderNode;
            m_Manager = customsBadgeHeaderNode.MainOrganisationNode.Manager;

            CreateNewBadge();

            SetBindings();
        }

        protected override void BeforeClose()
        {
            m_Controller.BeforeClose();
        }

        private void SetBindings()
        {
            // This sets a global default manager, so it has to come before the bindings and list
            // converters that read entities.
            PersistenceManager.DefaultManager = m_Manager;
            
            // Gateway binding has to run before the default-gateway binding, because the default
            // list is copied from m_GatewayList.
            SetupGatewaysBinding();
            cbmBadge.BindingSource = m_Controller.BadgeDataSource;
            
            SetupDefaultGatewayBinding();
            SetupFunctionsBinding();
            SetupBadgeModeControl();
            SetDefaultAgentVisibility();
            
            // A refresh pushes the controller's current values into the bound text boxes once all
            // descriptors are in place.
            cbmBadge.CurrencyManager.Refresh();
        }

        private void SetupFunctionsBinding()
        {
            // Clearing first stops items from repeating when bindings are rebuilt for another
            // record.
            clbFunctions.Items.Clear();
            foreach (BadgeFunctionsViewObject badgeFunction in m_Controller.BadgeFunctions)
            {
                var isChecked = badgeFunction.IsAssociated;
                clbFunctions.Items.Add(badgeFunction, isChecked);
            }

        }

        // ERT has it's own agent code
        private void SetDefaultAgentVisibility()
        {
            // Both the label and the text box are shown only when the badge type is the same
            // entity as the Erts row from the same manager.
            lblDefaultAgent.Visible = m_Controller.BadgeTypeEntity == BadgeTypeDataRow.Erts(m_Controller.BadgeTypeEntity.PersistenceManager);
            txtDefaultAgent.Visible = m_Controller.BadgeTypeEntity == BadgeTypeDataRow.Erts(m_Controller.BadgeTypeEntity.PersistenceManager);
        }

        private void SetupBadgeModeControl()
        {
            // With no badge modes the combo is hidden and no descriptor is added, so nothing is
            // bound to it.
            if (m_Controller.BadgeModeDataSource.Count == 0)
            {
                cboBadgeMode.Visible = false;
                return;
            }

            EntityPropertyDescriptors.BadgeModePropertyDescriptor description = EntityPropertyDescriptors.BadgeMode;
            EntityPropertyDescriptors.BadgePropertyDescriptor badgePropertyDescriptor = EntityPropertyDescriptors.Badge;

            // The converter shows each mode's description in the combo and writes the selected
            // mode back to the badge.
            var listConverter = new ListConverter(typeof (BadgeMode), Editability.Optional)
            {
                DisplayMember = description.Description_.Name,
                ListSource = m_Controller.BadgeModeDataSource
            };

            // Bind Mode code to badgePropertyDescriptor.BadgeMode property.
            cbmBadge.Descriptors.Add(new ControlBindingDescriptor(cboBadgeMode, typeof (Badge),
                                                                  badgePropertyDescriptor.BadgeMode.Name,
                                                                  listConverter));
        }

        private void SetupGatewaysBinding()
        {
            m_GatewayList = new EntityList<Gateway>();
            
            // A fresh list is filled from the badge's current gateways, so the list box shows adds
            // and removes made through the controller.
            m_GatewayList.AddRange(m_Controller.BadgeEntity.Gateways);

            bsGateways.DataSource = m_GatewayList;
            lstGateways.DataSource = bsGateways;

            lstGateways.DisplayMember = nameof(GatewayDataRow.GatewayName);
        }

        private void SetupDefaultGatewayBinding()
        {
            // Read before the data source is rebuilt, so that the lookup below finds the stored
            // default in the new list.
            var defaultGateway = m_Controller.BadgeEntity.DefaultGateway;

            SetupDefaultGatewayDataSource();

            if (defaultGateway != null)
            {
                // Example: gateways A, B with default B gives the list A, B and position 1.
                bsDefaultGateway.Position = bsDefaultGateway.IndexOf(defaultGateway);
            }
            else
            {
                // With no default, a null entity is appended and selected: gateways A, B give A,
                // B, Null at position 2, so the combo shows the null entry.
                m_DefaultGatewayList.Add(m_Manager.GetNullEntity<Gateway>());
                bsDefaultGateway.MoveLast();
            }
            // Attached only after positioning, so setting the position above does not call the
            // handler; callers detach it first so it is never attached twice.
            bsDefaultGateway.CurrentChanged += bsDefaultGateway_CurrentChanged;
        }

        private void SetupDefaultGatewayDataSource()
        {
            // Built from m_GatewayList, so SetupGatewaysBinding must already have run.
            m_DefaultGatewayList = new EntityList<Gateway>(m_GatewayList);
            
            bsDefaultGateway.DataSource = m_DefaultGatewayList;
            cboGateways.DataSource = bsDefaultGateway;
            cboGateways.DisplayMember = nameof(GatewayDataRow.GatewayName);
        }

        private void CreateNode()
        {
            var blankRecord = new CustomsBadgeNode();

            var parentNode = ParentNode as CustomsBadgeHeaderNode;

            if (parentNode == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidParentNodePassedCustomsBadgeHeaderNodeExpected);
            }

            // The new node wraps the badge entity that was just saved.
            blankRecord.SetupNode(m_Controller.BadgeEntity, parentNode.MainOrganisationNode);

            
            ((ScopeNode)ParentNode).Children.Add(blankRecord);

            // The controller is moved off the saved badge before SetUpBlankRecord creates a new
            // one, so later edits do not change the badge just added.
            m_Controller.BadgeEntity = m_Manager.GetNullEntity<Badge>();

            SetUpBlankRecord(ParentNode);
        }

        private void CreateNewBadge()
        {
            m_Controller.CreateNewBadge();
        }

        private void ShowAddGatewayDialogBox(EntityList<Gateway> gatewaysList)
        {
            var dialogBox = new CustomsBadgeAddGatewayDialogBox(gatewaysList);
            
            // Any result other than OK leaves the badge and both lists unchanged.
            if (dialogBox.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var gatewayToAdd = dialogBox.GatewayToAdd;

            // The gateway is added with the message address entered in the dialog.
            m_Controller.AddGatewayToBadge(gatewayToAdd, dialogBox.MessageAddress);

            SetupGatewaysBinding();
            // Detached before rebinding, because SetupDefaultGatewayBinding attaches the handler
            // again.
            bsDefaultGateway.CurrentChanged -= bsDefaultGateway_CurrentChanged;
            SetupDefaultGatewayBinding();
        }

        private void PromptUserToRemoveGateway(Gateway currentGateway)
        {
            string caption = ConfigurationResources.RemoveGateway;
            string message = string.Format(ConfigurationResources.AreYouSureYouWantToRemoveXGateway,
                                           ((GatewayDataRow) currentGateway).GatewayName);

            var result = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Only Yes removes the gateway; No leaves everything unchanged.
            if (result == DialogResult.Yes)
            {
                RemoveGateway(currentGateway);
            }
        }

        private void RemoveGateway(Gateway currentGateway)
        {
            m_Controller.RemoveGatewayFromBadge(currentGateway);
            // Both lists are rebuilt, so a removed gateway also disappears from the default combo.
            SetupGatewaysBinding();
            bsDefaultGateway.CurrentChanged -= bsDefaultGateway_CurrentChanged;
            SetupDefaultGatewayBinding();
        }

        private void btnRemoveGateway_Click(object sender, EventArgs e)
        {
            // Nothing happens when no gateway is selected in the list box.
            var currentGateway = bsGateways.Current as Gateway;

            if (currentGateway != null)
            {
                PromptUserToRemoveGateway(currentGateway);
            }
        }

        private void btnAddGateway_Click(object sender, EventArgs e)
        {
            var availableGateways = m_Controller.GetAvailableGateways();

            // The dialog only opens when at least one gateway can still be added; otherwise the
            // user sees a message.
            if (availableGateways.Count > 0)
            {
                ShowAddGatewayDialogBox(availableGateways);
                return;
            }
            MessageBox.Show(ConfigurationResources.NoFurtherGatewaysAvailable, ConfigurationResources.AddGateway, MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
        }

        #region Default Binding Handling
        private void bsDefaultGateway_CurrentChanged(object sender, EventArgs e)
        {
            // An empty list has no current item, so nothing is passed to the controller.
            if (bsDefaultGateway.Count == 0)
            {
                return;
            }
            // The current item may be the null entity that stands for no default gateway.
            m_Controller.SetDefaultGateway(bsDefaultGateway.Current as Gateway);
            // The combo is rebuilt from the updated default, which removes the null entry once a
            // real gateway is chosen.
            bsDefaultGateway.CurrentChanged -= bsDefaultGateway_CurrentChanged;
            SetupDefaultGatewayBinding();
        }
        #endregion

        private void OnFunctionsCheckedListBoxClick(object sender, EventArgs e)
        {
            // bug fix 0009331 - setup error message for badges that are marked for 'Finalisation' and 'Non Inventory Linked Declarations'.
           
            var myCheckBox = sender as CheckedListBox;

            // The check runs when the finalisation item is selected and GetItemChecked reports it
            // unchecked, and the controller returns a badge code already holding that function.
            if (myCheckBox != null && myCheckBox.SelectedItem != null && myCheckBox.SelectedItem.ToString().Equals("Use for finalisation process", StringComparison.CurrentCultureIgnoreCase) && !myCheckBox.GetItemChecked(myCheckBox.SelectedIndex))
            {
                // A null or empty code means no badge holds finalisation, so the item may be
                // checked.
                var badgeCode = m_Controller.GetFinalisationBadge();
                if (!string.IsNullOrEmpty(badgeCode))
                {
                    var value = string.Format("{0} - {1}", Resources.FinalisationIsAlreadyAssociatedWithABadge, badgeCode);

                    var options = new Microsoft.ManagementConsole.Advanced.MessageBoxParameters();
                    options.Caption = Resources.Finalisation;
                    options.Buttons = MessageBoxButtons.OK;  // for 0009331
                    options.Text = value;

                    // Inside a property page the message goes through the console dialog;
                    // otherwise a plain message box is used.
                    if (ParentPropertyPage != null)
                    {
                        ParentPropertyPage.ParentNode.SnapIn.Console.ShowDialog(options);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(value, Resources.Finalisation, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); // for 0009331
                    }
                    // The item is forced to unchecked, and the return skips marking the page
                    // dirty.
                    myCheckBox.SetItemCheckState(myCheckBox.SelectedIndex, CheckState.Unchecked);
                    return;
                }
            }
            else if (myCheckBox != null && myCheckBox.SelectedItem != null && myCheckBox.SelectedItem.ToString().Equals("Use for non-inventory linked declarations", StringComparison.CurrentCultureIgnoreCase) && !myCheckBox.GetItemChecked(myCheckBox.SelectedIndex))
            {
                // Same guard as above, for the non-inventory linked declarations function.
                var badgeCode = m_Controller.GetNonInventoryLinkedDeclarationsBadge();
                if (!string.IsNullOrEmpty(badgeCode))
                {
                    var value = string.Format("Badge {0} is already setup for non-inventory linked declarations", badgeCode);

                    var options = new Microsoft.ManagementConsole.Advanced.MessageBoxParameters();
                    options.Caption = Resources.DefaultNonInventoryLinkedBadge;
                    options.Buttons = MessageBoxButtons.OK;  // for 0009331
                    options.Text = value;

                    if (ParentPropertyPage != null)
                    {
                        ParentPropertyPage.ParentNode.SnapIn.Console.ShowDialog(options);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(value, Resources.DefaultNonInventoryLinkedBadge, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); // for 0009331
                    }
                    // The item is forced to unchecked, and the page is not marked dirty.
                    myCheckBox.SetItemCheckState(myCheckBox.SelectedIndex, CheckState.Unchecked);
                    return;
                }
            }

            // Any other click marks the page dirty, so the host treats the function list as
            // changed.
            if (ParentPropertyPage != null)
            {
                ParentPropertyPage.Dirty = true;
            }
        }
    }
}
