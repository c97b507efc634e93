/*
 * Presents the badge configuration list of a shared DrabenixGatewaySettings object as a tab in an
 * MMC property panel, with a BindingSource over its BadgeConfigurationCollection feeding a
 * BadgeSettingsUserControl that this presenter builds itself. The view forwards its Add and Remove
 * buttons, saves and error checks here, and each of those paths commits pending edits with EndEdit
 * before touching the settings. Whenever the selected badge changes, the presenter refreshes the
 * view's verify-password box and locks or unlocks the badge fields. The constructor order matters,
 * because the view reads the BindingSource only when DefaultControls is called.
 */
namespace CYRETIX.Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn.BadgeSettings
{
    using System;
    using System.Collections.ObjectModel;
    using System.Text;
    using System.Windows.Forms;
    using CYRETIX.Common.Logging;
    using Microsoft.ManagementConsole.Advanced;
    using Sequoia.Common.Validation;
    using Sequoia.Configuration.GatewaysCommon;
    using Sequoia.Configuration.PanelHost;
    using Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration;

    using DrabenixProperties = Sequoia.Gateways.Drabenix.Common.Properties.Resources;

    public class BadgeSettingsPresenter : IBadgeSettingsPresenter, IMmcHostedPresenter
    {
        /// <summary>
        /// Gets the view for the Hosted Presenter.
        /// </summary>
        /// <value>The view.</value>
        public object View
        {
            get { return BadgeSettingsUserControl; }
        }

        public IBadgeSettingsUserControl BadgeSettingsUserControl { get; private set; }

        public DrabenixGatewaySettings DrabenixGatewaySettings { get; private set; }

        public BindingSource BindingSource { get; private set; }

        public BadgeSettingsPresenter(DrabenixGatewaySettings drabenixGatewaySettings)
        {
            DrabenixGatewaySettings = drabenixGatewaySettings;

            BadgeSettingsUserControl = new BadgeSettingsUserControl(this);
            // Must come before DefaultControls below, which hands Presenter.BindingSource to the
            // view's binding manager and grid; called later, the view would receive null.
            SetupBindingSource();

            ((Control)View).Text = DrabenixProperties.BadgeSettingsTabName;
            // The parent node argument is passed as null here; the view's DefaultControls only
            // wires up binding sources.
            BadgeSettingsUserControl.DefaultControls(null);
        }

        private void SetupBindingSource()
        {
            BindingSource = new BindingSource {DataSource = DrabenixGatewaySettings.BadgeConfigurationCollection};
            BindingSource.CurrentChanged += OnBindingSourceCurrentChanged;
        }

        private void OnBindingSourceCurrentChanged(object sender, EventArgs e)
        {
            // Current is null when the collection is empty, so the as-cast yields null rather than
            // throwing.
            BadgeConfiguration current = BindingSource.Current as BadgeConfiguration;

            // With no badge selected, the verify box is blanked and the fields are locked, so
            // nothing can be typed against a missing record.
            if (current == null)
            {
                BadgeSettingsUserControl.SetPasswordVerification(string.Empty);
                BadgeSettingsUserControl.SetBadgeFieldsEnabled(false);
            }
            else
            {
                // Copying the stored password into the verify box lets an unchanged record pass
                // the password-match check in the view's GetErrorList.
                BadgeSettingsUserControl.SetPasswordVerification(current.Password);
                BadgeSettingsUserControl.SetBadgeFieldsEnabled(true);
            }
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Commits the edit in progress to the current BadgeConfiguration so SaveChanges sees
            // what was typed.
            BindingSource.EndEdit();
            DrabenixGatewaySettings.SaveChanges();
            DrabenixGatewaySettings.ReadSettings();

            // Reassigning DataSource rebinds the grid and text boxes to the collection as it
            // stands after ReadSettings.
            BindingSource.DataSource = DrabenixGatewaySettings.BadgeConfigurationCollection;
            // Always reports success; any exception from SaveChanges or ReadSettings propagates to
            // the caller instead.
            return true;
        }

        public Collection<string> GetErrorList()
        {
            Collection<string> errors = new Collection<string>();

            // Committing first means validation sees values typed but not yet pushed; an empty
            // collection means no failures.
            BindingSource.EndEdit();
            foreach (IFailedValidationResult result in DrabenixGatewaySettings.ValidateAllBadgeSettings())
            {
                errors.Add(result.ErrorMessage);
            }

            return errors;
        }

        public void AddNewChiefRole()
        {
            // Refuses to add while the selected badge has validation errors, so the user cannot
            // move away from an invalid record.
            if (!ValidateCurrentBadge())
                return;

            string chiefRole = InputBox.GetSixCharacterInput(
                DrabenixProperties.BadgeSettingsPresenterChiefRoleInputTitle,
                DrabenixProperties.BadgeSettingsPresenterChiefRoleInputMessage);

            // A cancelled or wrong-length entry adds nothing; for example "ABC" has length 3 and
            // is dropped.
            if (string.IsNullOrEmpty(chiefRole) || chiefRole.Length != 6)
                return;

            BadgeConfiguration newBadge = DrabenixGatewaySettings.AddBadgeConfiguration(chiefRole);

            // The collection changed outside the BindingSource, so the bindings are refreshed
            // before the new item is selected.
            BindingSource.ResetBindings(false);
            // Selecting the new badge raises CurrentChanged, which unlocks the fields and fills
            // the verify box.
            BindingSource.Position = BindingSource.IndexOf(newBadge);
        }

        private bool ValidateCurrentBadge()
        {
            // With an empty list there is no current badge to check, so adding is allowed.
            if (BindingSource.Count < 1)
                return true;

            BadgeConfiguration currentBadge = (BadgeConfiguration) BindingSource.Current;
            Collection<string> messages = new Collection<string>();
            foreach (IFailedValidationResult result in DrabenixGatewaySettingsValidator.ValidateBadgeSettings(currentBadge))
            {
                messages.Add(result.ErrorMessage);
            }

            if (messages.Count == 0)
                return true;

            // For two failures the text is the header, a blank line, then " - first" and " -
            // second" on their own lines.
            StringBuilder message = new StringBuilder(DrabenixProperties.BadgeSettingsPresenterChiefRoleFixBadgeErrorsMessage);
            message.AppendLine();
            message.AppendLine();
            foreach (string error in messages)
            {
                message.AppendLine(" - " + error);
            }

            DisplayIssues(DrabenixProperties.BadgeSettingsPresenterChiefRoleFixBadgeErrorsTitle, message.ToString());
            return false;
        }

        private void DisplayIssues(string title, string message)
        {
            MessageBoxParameters parms = new MessageBoxParameters();
            parms.Caption = title;
            parms.Buttons = MessageBoxButtons.OK;
            parms.Text = message;

            MessageBox.Show(parms.Text, parms.Caption, parms.Buttons, MessageBoxIcon.Warning);
        }

        public void RemoveCurrentChiefRole()
        {
            // Guards the cast below, which would fail on a null Current when the list is empty.
            if (BindingSource.Count < 1)
                return;

            // Removal is by chief role; when the settings report nothing removed, the bindings are
            // left as they are.
            if (!DrabenixGatewaySettings.RemoveBadgeConfiguration(
                    ((BadgeConfiguration)BindingSource.Current).ChiefRole))
                return;

            BindingSource.ResetBindings(false);
        }
    }
}
