/*
 * Shows custom dialogs that carry a check box and keeps the user's answer in per-user settings, so
 * later calls can skip the dialog. Both prompt methods read a setting by key through a
 * UserSettingsService built on the user service client and the credential service. Each returns
 * the stored answer when it applies, and otherwise shows the dialog through the message box
 * service and stores the outcome. PromptCustom stores a yes/no "don't show again" flag tied to
 * acceptance, while PromptCustomAndPersistChoice stores the ID of the chosen button.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
	public class ConfigurableCheckBoxMessageBoxService : IConfigurableCheckBoxMessageBoxService
	{
		private readonly IServiceClientFactory m_ServiceClientFactory;

		private readonly ICredentialService m_CredentialService;
		private readonly IMessageBoxService m_MessageBoxService;

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private IUserServiceClient m_UserServiceClient;

		/// <summary>
		/// The client is created from the factory on first use and reused after that.
		/// </summary>
		private IUserServiceClient UserServiceClient { get { return this.m_UserServiceClient ?? (this.m_UserServiceClient = this.m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); } }

		public ConfigurableCheckBoxMessageBoxService(IServiceClientFactory serviceClientFactory, ICredentialService credentialService, IMessageBoxService messageBoxService)
		{
			m_ServiceClientFactory = serviceClientFactory;
			m_CredentialService = credentialService;
			m_MessageBoxService = messageBoxService;
		}

		public PrompCustomCheckBoxDialogResult PromptCustom(CustomDialogConfig dialog, string userSettingsKey, int acceptButtonId, int declineButtonId)
		{
			Logger.Debug(_ => _.Message("Getting User Seetings value for Key: [{0}] from User Settings", userSettingsKey));

			var userSettingService = new UserSettingsService(this.UserServiceClient, m_CredentialService);
			var checkBoxUserSetting = userSettingService.GetValue<bool?>(userSettingsKey);

			// A stored true counts as acceptance; false or no value shows the dialog.
			if (checkBoxUserSetting.HasValue && checkBoxUserSetting.Value)
			{
				Logger.Debug(_ => _.Message("User Settings Value for Key: [{0}] indicates that the message box dialog should not be displayed.", new object[0]));
				return PrompCustomCheckBoxDialogResult.UserAcceptance;
			}

			// Every button must be the accept or decline button. With accept 1 and decline 2,
			// buttons 1 and 2 pass, but a third button 3 throws before anything is shown.
			if (dialog.Buttons.Any(x => (x.ID != acceptButtonId) && (x.ID != declineButtonId)))
			{
				throw new InvalidOperationException("Unable to determine buttons actions");
			}

			var result = m_MessageBoxService.PromptCustomWithCheckBox(dialog);

			// A decline returns without touching the setting.
			if (result.ActionResult == declineButtonId)
			{
				return PrompCustomCheckBoxDialogResult.UserDecline;
			}

			Logger.Debug(_ => _.Message("About to update User Settings for key: [{0}] with value {1}", userSettingsKey, result.IsCheckBoxChecked));
			// Any result other than decline stores the check-box state, so accepting with the box
			// cleared writes false and the dialog shows again next time.
			userSettingService.SetValue(userSettingsKey, result.IsCheckBoxChecked);
			return PrompCustomCheckBoxDialogResult.UserAcceptance;
		}

		public int? PromptCustomAndPersistChoice(CustomDialogConfig dialog, string userSettingsKey)
		{
			Logger.Debug(_ => _.Message("Getting User Seetings value for Key: [{0}] from User Settings", userSettingsKey));

			var userSettingService = new UserSettingsService(this.UserServiceClient, m_CredentialService);
			var checkBoxUserSetting = userSettingService.GetValue<int?>(userSettingsKey);

			// A stored ID counts only if the dialog still has that button. With a stored 2 and
			// buttons 1 and 3, the dialog is shown.
			if (checkBoxUserSetting.HasValue && ContainsButton(dialog.Buttons, checkBoxUserSetting.Value))
			{
				return checkBoxUserSetting.Value;
			}

			var result = m_MessageBoxService.PromptCustomWithCheckBox(dialog);

			// With the box unchecked, the choice is returned but not remembered.
			if (!result.IsCheckBoxChecked)
			{
				return result.ActionResult;
			}

			Logger.Debug(_ => _.Message("About to update User Settings for key: [{0}] with value {1}", userSettingsKey, result.ActionResult));

			userSettingService.SetValue(userSettingsKey, result.ActionResult);

			return result.ActionResult;
		}

		private static bool ContainsButton(CustomDialogButton[] buttons, int id)
		{
			if (buttons == null) return false;

			return buttons.Any(b => b.ID == id);
		}
	}
}
