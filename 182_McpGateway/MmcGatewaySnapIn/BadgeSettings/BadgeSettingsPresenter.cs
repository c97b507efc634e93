/*
 * Edits the badge configurations held by a McpGatewaySettings object, through one BindingSource
 * that the user control's grid and detail fields both bind to. The constructor first builds the
 * view, then the binding source, and then calls DefaultControls, which reads BindingSource. That
 * call has to come after SetupBindingSource. Adding or removing a chief role goes through
 * McpGatewaySettings, and the bindings are then reset so the grid shows the changed collection.
 * Save commits the pending edits, writes the settings, rereads them and rebinds. GetErrorList runs
 * validation over every badge.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.GatewaysCommon;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration;
using CYRETIX.Sequoia.Gateways.Mcp.Common.Properties;
using CYRETIX.Sequoia.MmcFramework;
using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.Gateways.Mcp.Mmc.MmcGatewaySnapIn.BadgeSettings
{
    public class BadgeSettingsPresenter : IBadgeSettingsPresenter, IMmcHostedPresenter
    {
        /// <summary>
        /// The hosting framework gets the user control through this property, typed only as object.
        /// </summary>
        public object View
        {
            get { return BadgeSettingsUserControl; }
        }

        public IBadgeSettingsUserControl BadgeSettingsUserControl { get; private set; }
        public McpGatewaySettings McpGatewaySettings { get; private set; }
        public BindingSource BindingSource { get; private set; }

        public BadgeSettingsPresenter(McpGatewaySettings mcpGatewaySettings)
        {
            McpGatewaySettings = mcpGatewaySettings;
            // The control is given this presenter before BindingSource exists, so its constructor
            // must not read BindingSource.
            BadgeSettingsUserControl = new BadgeSettingsUserControl(this);
            SetupBindingSource();
            ((BadgeSettingsUserControl)View).Text = Resources.BadgeSettingsTabName;
            // Passing null is fine because the control ignores the parent node. This call binds
            // the field binding manager and the grid to BindingSource, which is why it runs after
            // SetupBindingSource.
            BadgeSettingsUserControl.DefaultControls(null);
        }

        private void SetupBindingSource()
        {
            BindingSource = new BindingSource
                                {
                                    DataSource = McpGatewaySettings.BadgeConfigurationCollection
                                };
            // CurrentChanged fires whenever the selected badge changes, including after the list
            // is reset. This keeps the verify box and the field editability in step with the
            // selection.
            BindingSource.CurrentChanged += OnBindingSourceCurrentChanged;
        }

        /// <summary>
        /// With no current badge, for example an empty collection, the verify box is cleared and
        /// the fields are made read-only. Otherwise the verify box is preloaded with the stored
        /// password, so the view's match check passes until the user edits one of the two boxes.
        /// </summary>
        private void OnBindingSourceCurrentChanged(object sender, EventArgs e)
        {
            var badgeConfig = BindingSource.Current as BadgeConfiguration;
            if(badgeConfig == null)
            {
                BadgeSettingsUserControl.SetPasswordVerification(string.Empty);
                BadgeSettingsUserControl.SetBadgeFieldsEnabled(false);
                return;
            }

            BadgeSettingsUserControl.SetPasswordVerification(badgeConfig.Password);
            BadgeSettingsUserControl.SetBadgeFieldsEnabled(true);
            return;
        }

        public bool Save()
        {
            // EndEdit pushes any half-typed field values into the current BadgeConfiguration
            // before they are written.
            BindingSource.EndEdit();
            McpGatewaySettings.SaveChanges();
            // The settings are reread and the binding source is pointed at the reloaded
            // collection. There is no path that returns false; a failure can only surface as an
            // exception.
            McpGatewaySettings.ReadSettings();
            BindingSource.DataSource = McpGatewaySettings.BadgeConfigurationCollection;
                //Ensure the UI has the most recent information from the database
            return true;
        }

        public Collection<string> GetErrorList()
        {
            Collection<string> errorList = new Collection<string>();
            // EndEdit first, so that validation sees what is currently typed in the fields.
            BindingSource.EndEdit();
            foreach (var vr in McpGatewaySettings.ValidateAllBadgeSettings())
            {
                errorList.Add(vr.ErrorMessage);
            }
            return errorList;
        }

        public void AddNewChiefRole()
        {
            // A new role can't be added while the selected badge has validation errors; the user
            // sees them and must fix them first.
            if (!ValidateCurrentBadge())
            {
                return;
            }

            string chiefRole = InputBox.GetThreeCharacterInput(
                Resources.BadgeSettingsPresenterChiefRoleInputTitle,
                Resources.BadgeSettingsPresenterChiefRoleInputMessage);

            // Nothing is added if the input is cancelled, empty, or not exactly three characters
            // long; for example "AB" is ignored.
            if (string.IsNullOrEmpty(chiefRole) || chiefRole.Length != 3)
            {
                return;
            }

            // The returned object is used below to find its row and select it.
            var result = McpGatewaySettings.AddBadgeConfiguration(chiefRole);

            // Resetting the bindings before setting the position because we are adding a new object.  
            // We must reset the bindings again after setting the position or the display doesn't get updated
            BindingSource.ResetBindings(false);
            BindingSource.Position = BindingSource.IndexOf(result);
            BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Returns true when the list is empty or the current badge passes
        /// McpGatewaySettingsValidator. Otherwise it shows the errors in a message box and returns
        /// false. Only the selected badge is checked, not the whole collection.
        /// </summary>
        private bool ValidateCurrentBadge()
        {
            if(BindingSource.Count < 1)
            {
                return true;
            }

            var currentBadgeConfig = (BadgeConfiguration)BindingSource.Current;

            var errorList = new Collection<string>();
            foreach (var vr in McpGatewaySettingsValidator.ValidateBadgeSettings(currentBadgeConfig))
            {
                errorList.Add(vr.ErrorMessage);
            }

            if(errorList.Count == 0)
            {
                // No Errors, Add new badge config
                return true;
            }

            // The message is built from a header, a blank line, and then one " - error" line per
            // error. For example, two errors give four lines after the header.
            var message = new System.Text.StringBuilder(Resources.BadgeSettingsPresenterChiefRoleFixBadgeErrorsMessage);
            message.AppendLine().AppendLine();
            foreach(var errorMessage in errorList)
            {
                message.AppendLine(" - " + errorMessage);
            }

            DisplayIssues(Resources.BadgeSettingsPresenterChiefRoleFixBadgeErrorsTitle, message.ToString());
            return false;
        }

        /// <summary>
        /// The values are collected in MessageBoxParameters but shown through the WinForms
        /// MessageBox with an OK button.
        /// </summary>
        private void DisplayIssues(string title, string message)
        {
            var messageBoxParms = new MessageBoxParameters();
            messageBoxParms.Caption = title;
            messageBoxParms.Buttons = MessageBoxButtons.OK;
            messageBoxParms.Text = message;
            MessageBox.Show(messageBoxParms.Text, messageBoxParms.Caption, messageBoxParms.Buttons);
        }

        public void RemoveCurrentChiefRole()
        {
            // When there are no badges there is no current item to cast, so the method returns.
            if(BindingSource.Count < 1)
            {
                return;
            }
            // The badge is removed by the ChiefRole of the selected item. If the removal returns
            // false, the bindings are left untouched.
            var result = McpGatewaySettings.RemoveBadgeConfiguration(((BadgeConfiguration) BindingSource.Current).ChiefRole);
            if(!result)
            {
                return;
            }
            // Resetting the bindings drops the removed row from the grid and moves the current
            // item, which fires CurrentChanged.
            BindingSource.ResetBindings(false);
        }
    }
}
