/*
 * Backs the badge settings tab. It keeps one BindingSource over the gateway settings' badge
 * configuration collection and creates the user control that binds to it. The constructor has to
 * set up the BindingSource before it creates the control, because the control's DefaultControls
 * reads it. The control's Add and Remove buttons call back into AddNewChiefRole and
 * RemoveCurrentChiefRole, which change the shared settings object and then reset the bindings.
 * Save commits edits, writes and re-reads the settings, then rebinds to the reloaded collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;
using CYRETIX.Sequoia.Gateways.Cns.Common.Properties;
using CYRETIX.Sequoia.MmcFramework;
using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.Gateways.Cns.Mmc.MmcGatewaySnapIn.BadgeSettings
{
    public class BadgeSettingsPresenter : IBadgeSettingsPresenter, IMmcHostedPresenter
    {
        #region Properties (4) 

        public IBadgeSettingsUserControl BadgeSettingsUserControl { get; private set; }

        public CnsGatewaySettings CnsGatewaySettings { get; private set; }        

        /// <summary>
        /// The mmc binds to the properties on the presenter and the hosted view
        /// </summary>
        public BindingSource BindingSource { get; private set; }

        public object View
        {
            get { return BadgeSettingsUserControl; }
        }

        #endregion Properties 

        #region Constructors (1) 

        public BadgeSettingsPresenter(CnsGatewaySettings cnsGatewaySettings)
        {
            CnsGatewaySettings = cnsGatewaySettings;
            SetupBindingSource();
            BadgeSettingsUserControl = new BadgeSettingsUserControl(this);
            ((Control)View).Text = Resources.BadgeSettingsTabName;
            // No scope node is passed; DefaultControls ignores it and only attaches this
            // BindingSource to the field bindings and the grid.
            BadgeSettingsUserControl.DefaultControls(null);
        }

        #endregion Constructors 

        #region Methods (8) 

        // Public Methods (4) 

        /// <summary>
        /// Add a new badge configuration for the chief role and make it the current badge
        /// </summary>
        public void AddNewChiefRole()
        {
            // if the current badge has not been configured return
            if (!ValidateCurrentBadge())
            {
                // Blocks adding a new role while the currently selected badge still has validation
                // errors.
                return;
            }

            var chiefRole = Configuration.GatewaysCommon.InputBox.GetThreeCharacterInput(
                Resources.BadgeSettingsPresenterChiefRoleInputTitle,
                Resources.BadgeSettingsPresenterChiefRoleInputMessage);

            // An answer that is not exactly three characters, for example "AB" or a null or empty
            // result, leaves the collection untouched.
            if (string.IsNullOrEmpty(chiefRole) || chiefRole.Length != 3)
            {
                return;
            }

            var badgeConfiguration = CnsGatewaySettings.AddBadgeConfiguration(chiefRole);
            // Resetting before moving Position makes the grid and bound fields pick up the added
            // row; resetting again afterwards refreshes them for the newly current badge.
            BindingSource.ResetBindings(false);
            BindingSource.Position = BindingSource.IndexOf(badgeConfiguration);
            BindingSource.ResetBindings(false);
        }

        public Collection<string> GetErrorList()
        {
            var collection = new Collection<string>();        
            // EndEdit commits any edit still pending in the bound controls, so validation sees the
            // latest typed values.
            BindingSource.EndEdit();

            // This validates every badge in the settings, not just the current one.
            foreach (var error in CnsGatewaySettings.ValidateAllBadgeSettings())
            {
                collection.Add(error.ErrorMessage);
            }

            return collection;
        }

        public bool Save()
        {
            // Pending edits must be committed first, or the last field typed into would not be
            // saved.
            BindingSource.EndEdit();
            CnsGatewaySettings.SaveChanges();
            // After re-reading, the BindingSource is pointed at BadgeConfigurationCollection
            // again, so the grid shows the collection as re-read; the method returns true on its
            // only path.
            CnsGatewaySettings.ReadSettings();
            BindingSource.DataSource = CnsGatewaySettings.BadgeConfigurationCollection;
            return true;
        }

        /// <summary>
        /// Remove the current chief role configuration
        /// </summary>
        public void RemoveCurrentChiefRole()
        {
            // With no rows, Current is null and the cast and ChiefRole access below would fail, so
            // the method does nothing.
            if (BindingSource.Count < 1)
            {
                return;
            }

            // Removal is keyed by the chief role code; when it reports false the bindings are left
            // as they were.
            if (!CnsGatewaySettings.RemoveBadgeConfiguration(((BadgeConfiguration)BindingSource.Current).ChiefRole))
            {
                return;
            }
            BindingSource.ResetBindings(false);
        }

        // Private Methods (4) 

        private void DisplayIssues(string title, string message)
        {
            var parameters = new MessageBoxParameters
            {
                Caption = title,                
                Buttons = MessageBoxButtons.OK,
                Text = message
            };
        }

        /// <summary>
        /// The badge settings view tracks the visibility of its controls to several factors
        /// the current badge setting being editable.. it is not if there are no chief roles configured
        /// intialize the binding source
        /// </summary>
        private void SetupBindingSource()
        {
            BindingSource = new BindingSource {DataSource = CnsGatewaySettings.BadgeConfigurationCollection};
            // CurrentChanged drives whether the badge fields are enabled and what the
            // verify-password box holds.
            BindingSource.CurrentChanged += OnBindingSourceCurrentChanged;
        }

        /// <summary>
        /// Checks each field of the badge configuration to determine if the badge is configured
        /// </summary>
        private bool ValidateCurrentBadge()
        {
            if (BindingSource.Count < 1)
            {
                // An empty list counts as valid, so the very first chief role can always be added.
                return true;
            }

            var current = (BadgeConfiguration)BindingSource.Current;
            var incompleteErrors = new Collection<string>();

            foreach (var error in CnsGatewaySettingsValidator.ValidateBadgeSettings(current))
            {
                incompleteErrors.Add(error.ErrorMessage);
            }

            if (incompleteErrors.Count == 0)
            {
                return true;
            }

            // With two errors the text is the resource message, a blank line, then " - first
            // error" and " - second error", each on its own line.
            var message = new StringBuilder(Resources.BadgeSettingsPresenterChiefRoleFixBadgeErrorsMessage);
            message.AppendLine();
            message.AppendLine();
            foreach (var incompleteError in incompleteErrors)
            {
                message.AppendLine(" - " + incompleteError);
            }

            DisplayIssues(Resources.BadgeSettingsPresenterChiefRoleFixBadgeErrorsTitle, message.ToString());
            return false;
        }                

        private void OnBindingSourceCurrentChanged(object sender, EventArgs e)
        {
            // Current is null when the collection is empty, which leaves nothing to edit.
            var badge = BindingSource.Current as BadgeConfiguration;
            if (badge == null)
            {
                BadgeSettingsUserControl.SetPasswordVerification(string.Empty);
                BadgeSettingsUserControl.SetBadgeFieldsEnabled(false);
                return;
            }
            // Seeding the verify box with the stored password lets an unchanged badge pass the
            // view's password match check.
            BadgeSettingsUserControl.SetPasswordVerification(badge.Password);
            BadgeSettingsUserControl.SetBadgeFieldsEnabled(true);
        }

        #endregion Methods 
    }
}
