using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Client.Core.About
{
	/// <summary>
	/// This is just the gathering place so that the logic can be removed from the presenter
	/// and we can do some stuffs
	/// </summary>
	public class AboutSystemInformationProvider
	{
		#region Properties

		private string m_ClientSideVersionNumber = string.Empty;
		public string ClientSideVersionNumber
		{
			get
			{
				if (string.IsNullOrEmpty(m_ClientSideVersionNumber))
				{
					Assembly a = Assembly.GetEntryAssembly();
					m_ClientSideVersionNumber = FileVersionInfo.GetVersionInfo(a.Location).FileVersion;
				}
				return m_ClientSideVersionNumber;
			}
		}

		public string ServerSideVersionNumber { get; set; }

		public string UserName { get; private set; }
		public string SiteName { get; private set; }
		public string[] UserRoles { get; private set; }
		public string[] EnabledFeatures { get; private set; }
		public string[] DisabledFeatures { get; private set; }
		public IEnumerable<IUserBadge> UserBadgeDetails { get; private set; }

		#endregion

		#region Fields

		#region Private

		private readonly IUserInfoService m_UserInfoService;

		#endregion

		#endregion

		#region Constructors

		public AboutSystemInformationProvider(IUserInfoService userInfoService)
		{
			m_UserInfoService = userInfoService;

			// Set the defaults
			ServerSideVersionNumber = Resources.AboutPresenterWaitingForServerResponse;

		}

		#endregion

		#region Methods

		#region Public

		/// <summary>
		/// Sets up the known system information, aka what we know on the local side.
		/// </summary>
		public void SetupKnownInformation(IPersistenceController persistenceController)
		{
			// Set up information about the logged on user.
			try
			{
				UserName = m_UserInfoService.UserName;
				SiteName = m_UserInfoService.SiteName;

				List<string> userRoles = new List<string>();
				foreach(IRole role in m_UserInfoService.Roles)
				{
					// Show the role type for info.
					userRoles.Add($"{role.RoleName} ({role.RoleTypeDefinition.RoleTypeName.Trim()})");
				}
				UserRoles = userRoles.ToArray();

				UserBadgeDetails = m_UserInfoService.BadgeDetails;

				SetupFeatures();
			}
			catch (System.Exception)
			{
				// Set up the defaults so they appear in the about box.
				UserName = Resources.AboutPresenterUnknownValue;
				SiteName = Resources.AboutPresenterUnknownValue;
				UserRoles = new string[0];
				UserBadgeDetails = new IUserBadge[0];
				EnabledFeatures = EnabledFeatures ?? new string[0];
				DisabledFeatures = DisabledFeatures ?? new string[0];
			}
		}

		/// <summary>
		/// Sets up the features, both the available features and which features are enabled.
		/// </summary>
		private void SetupFeatures()
		{
			List<string> enabled = new List<string>();
			List<string> disabled = new List<string>();

			// Determine if Enhanced CFSP is available.
			if (m_UserInfoService.IsEnhancedCfspEnabled())
				enabled.Add(Resources.EnhancedCfspFeatureDisplayName);
			else
				disabled.Add(Resources.EnhancedCfspFeatureDisplayName);

			// Determine if Worksheets is available.
			AddFeatures("WorksheetImport",  Resources.WorksheetsFeatureDisplayName, enabled, disabled);

			// Determine if tariffs features are available.
			AddFeatures("Tariff Vol 1 & 3", Resources.CustomsTariffFeatureDisplayName, enabled, disabled);

			#region Optionals

			if (m_UserInfoService.IsCustomWarehousingEnabled())
				enabled.Add("Customs Warehousing");
			else
				disabled.Add("Customs Warehousing");

			if (m_UserInfoService.IsJobCostingEnabled())
				enabled.Add("Job Costing");
			else
				disabled.Add("Job Costing");

			if (m_UserInfoService.IsCdsModuleEnabled())
				enabled.Add("CDS Declarations");
			else
				disabled.Add("CDS Declarations");

			if (m_UserInfoService.IsCdsWorksheetModuleEnabled())
				enabled.Add("CDS Worksheets");
			else
				disabled.Add("CDS Worksheets");

			if (m_UserInfoService.IsCdsWorksheetUploadModuleEnabled())
				enabled.Add("CDS Worksheet Upload");
			else
				disabled.Add("CDS Worksheet Upload");

			if (m_UserInfoService.IsNctsCtcModuleEnabled())
				enabled.Add("NCTS (CTC)");
			else
				disabled.Add("NCTS (CTC)");

			if (m_UserInfoService.IsCcsUkViaHeliosModuleEnabled())
				enabled.Add("CCS-UK (Helios)");
			else
				disabled.Add("CCS-UK (Helios)");

			if (m_UserInfoService.IsCdsTestDeclarationModuleEnabled())
				enabled.Add("CDS Test Declarations");
			else
				disabled.Add("CDS Test Declarations");

			if (m_UserInfoService.IsNctsPhase5ModuleEnabled())
				enabled.Add("NCTS Phase 5");
			else
				disabled.Add("NCTS Phase 5");

			if (m_UserInfoService.IsSafetyAndSecurityDeclarationModuleEnabled())
				enabled.Add("Safety & Security");
			else
				disabled.Add("Safety & Security");

			if (m_UserInfoService.IsIcs2ModuleEnabled())
				enabled.Add("ICS2");
			else
				disabled.Add("ICS2");

			#endregion

			EnabledFeatures = enabled.ToArray();
			DisabledFeatures = disabled.ToArray();
		}
		#endregion

		#region Private

		/// <summary>
		/// Properly adds the features to the correct lists.
		/// </summary>
		private void AddFeatures(string moduleName, string displayName, List<string> enabledFeatures, List<string> disabledFeatures)
		{
			if (m_UserInfoService.IsLicensedForModule(moduleName))
			{
				enabledFeatures.Add(displayName);
				return;
			}

			disabledFeatures.Add(displayName);
		}

		#endregion

		#endregion
	}
}
