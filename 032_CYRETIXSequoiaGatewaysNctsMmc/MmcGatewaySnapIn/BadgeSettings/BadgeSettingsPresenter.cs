/*
 * Presents the NCTS gateway's badge list for editing and keeps it in step with a tab control. A
 * BindingSource over the settings' badge collection is shared by the grid and the detail fields,
 * so moving the grid selection changes which badge the fields edit. Each change of current record
 * pushes the stored password into the verify box and turns the fields on or off. Adding a badge
 * first validates the current one, removing goes through the settings object, and saving writes,
 * rereads and rebinds. EndEdit runs before saving or validating so that typed values reach the
 * badge first.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Forms;

using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Configuration.GatewaysCommon;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration;
using CYRETIX.Sequoia.Gateways.Ncts.Common.Properties;
using CYRETIX.Sequoia.MmcFramework;

using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn.BadgeSettings
{
  public class BadgeSettingsPresenter : IBadgeSettingsPresenter, IMmcHostedPresenter
  {
    public object View { get { return BadgeSettingsUserControl; } }
    public IBadgeSettingsUserControl BadgeSettingsUserControl { get; private set; }
    public NctsGatewaySettings NctsGatewaySettings { get; private set; }
    public BindingSource BindingSource { get; private set; }

    public BadgeSettingsPresenter(NctsGatewaySettings nctsGatewaySettings)
    {
      // The settings must be stored before SetupBindingSource reads their collection, and the
      // BindingSource must exist before DefaultControls hands it to the control.
      NctsGatewaySettings = nctsGatewaySettings;
      BadgeSettingsUserControl = new BadgeSettingsUserControl(this);

      SetupBindingSource();

      //set tab name
      var tabOwner = ((Control) View);
      // The view doubles as the tab page, so its Text becomes the tab caption.
      tabOwner.Text = Resources.BadgeSettingsTabName;

      BadgeSettingsUserControl.DefaultControls(null);
    }

    private void SetupBindingSource()
    {
      BindingSource = new BindingSource
      {
        DataSource = NctsGatewaySettings.BadgeConfigurationCollection
      };

      BindingSource.CurrentChanged += OnBindingSourceCurrentChanged;
    }

    /// <summary>
    /// Fills the verify box with the stored password, so an unchanged badge passes the match check
    /// in the control's error list. With no current badge it clears that box and turns the fields
    /// off.
    /// </summary>
    private void OnBindingSourceCurrentChanged(object sender, EventArgs e)
    {
      var current = BindingSource.Current as BadgeConfiguration;

      if (current == null)
      {
        BadgeSettingsUserControl.SetPasswordVerification(string.Empty);
        BadgeSettingsUserControl.SetBadgeFieldsEnabled(false);
      }
      else
      {
        BadgeSettingsUserControl.SetPasswordVerification(current.Password);
        BadgeSettingsUserControl.SetBadgeFieldsEnabled(true);
      }
    }

    /// <summary>
    /// Rebinding after ReadSettings points the grid at whatever collection the reload leaves in
    /// place. It returns true in every case.
    /// </summary>
    public bool Save()
    {
      BindingSource.EndEdit();
      NctsGatewaySettings.SaveChanges();
      NctsGatewaySettings.ReadSettings();
      BindingSource.DataSource = NctsGatewaySettings.BadgeConfigurationCollection;
      return true;
    }

    /// <summary>
    /// EndEdit commits what is typed in the fields before every badge is validated, not just the
    /// current one.
    /// </summary>
    public Collection<string> GetErrorList()
    {
      var failedMessages = new Collection<string>();

      BindingSource.EndEdit();
      foreach (IFailedValidationResult validationResult in NctsGatewaySettings.ValidateAllBadgeSettings())
      {
        failedMessages.Add(validationResult.ErrorMessage);
      }

      return failedMessages;
    }

    /// <summary>
    /// A new badge is added only if the current one passes validation and the input is exactly
    /// three characters; "AB" or a cancelled box changes nothing.
    /// </summary>
    public void AddNewChiefRole()
    {
      if (!ValidateCurrentBadge())
      {
        return;
      }

      var result = InputBox.GetThreeCharacterInput(Resources.BadgeSettingsPresenterChiefRoleInputTitle,
        Resources.BadgeSettingsPresenterChiefRoleInputMessage);

      if (string.IsNullOrEmpty(result) || result.Length != 3)
      {
        return;
      }

      var newConfig = NctsGatewaySettings.AddBadgeConfiguration(result);

      // Refreshes the grid, then moves to the new badge, which raises CurrentChanged and turns its
      // fields on.
      BindingSource.ResetBindings(false);
      BindingSource.Position = BindingSource.IndexOf(newConfig);
    }

    /// <summary>
    /// An empty list counts as valid. Otherwise, for two errors, the message is the fix-errors
    /// text, a blank line, then " - first" and " - second", and the method returns false.
    /// </summary>
    private bool ValidateCurrentBadge()
    {
      if (BindingSource.Count < 1)
      {
        return true;
      }

      var currentBadge = (BadgeConfiguration) BindingSource.Current;

      var errors = new Collection<string>();

      foreach (IFailedValidationResult validationResult in NctsGatewaySettingsValidator.ValidateBadgeSettings(currentBadge))
      {
        errors.Add(validationResult.ErrorMessage);
      }

      if (errors.Count == 0)
      {
        return true;
      }

      var messageText = new StringBuilder(Resources.BadgeSettingsPresenterChiefRoleFixBadgeErrorsMessage);
      messageText.AppendLine();
      messageText.AppendLine();

      foreach (var s in errors)
      {
        messageText.AppendLine(" - " + s);
      }

      DisplayIssues(Resources.BadgeSettingsPresenterChiefRoleFixBadgeErrorsTitle, messageText.ToString());
      return false;
    }

    private void DisplayIssues(string title, string message)
    {
      var myMessageBoxParams = new MessageBoxParameters
      {
        Caption = title,
        Buttons = MessageBoxButtons.OK,
        Text = message
      };

      MessageBox.Show(myMessageBoxParams.Text, myMessageBoxParams.Caption, myMessageBoxParams.Buttons);
    }

    public void RemoveCurrentBadge()
    {
      if (BindingSource.Count < 1)
      {
        return;
      }

      //check we want to remove the badge - if the response is no then we are done
      if (!NctsGatewaySettings.RemoveBadgeConfiguration(((BadgeConfiguration) BindingSource.Current).BadgeCode))
      {
        return;
      }

      // Runs only after the settings report a removal, so the grid rereads the shortened list.
      BindingSource.ResetBindings(false);
    }
  }
}
