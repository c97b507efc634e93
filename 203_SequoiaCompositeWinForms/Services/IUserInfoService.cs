/*
 * Exposes a user's identity, site, access rights, roles, badges and declaration data, and checks
 * module licensing and individual module features. It also declares the GatewayType enum that
 * badges and organisation information use.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.Services
{
	public interface IUserInfoService
	{
		IEnumerable<IUserAccessRight> UserAccessRights { get; }
		IEnumerable<string> ModuleNames { get; }
		IEnumerable<IRole> Roles { get; }
		IEnumerable<IUserBadge> BadgeDetails { get; }
		string UserName { get; }
		Guid UserId { get; }
		string SiteName { get; }
		Guid SiteId { get; }

		IDeclarationUserInfo DeclarationUserInfo { get; }

		bool IsLicensedForModule(string moduleName);
		bool IsEnhancedCfspEnabled();
		bool IsCustomWarehousingEnabled();
		bool IsJobCostingEnabled();
		bool IsCdsModuleEnabled();
		bool IsCdsWorksheetModuleEnabled();
		bool IsCdsWorksheetUploadModuleEnabled();
		bool IsNctsCtcModuleEnabled();
		bool IsCdsTestDeclarationModuleEnabled();
		bool IsCcsUkViaHeliosModuleEnabled();
		bool IsNctsPhase5ModuleEnabled();
		bool IsSafetyAndSecurityDeclarationModuleEnabled();
		bool IsIcs2ModuleEnabled();
	}

	/// <summary>
	/// Members take implicit integer values in declaration order, so CTC and ECS come after
	/// Unknown. Inserting or reordering members shifts every value that follows.
	/// </summary>
	public enum GatewayType
	{
		CCSUK,
		MCP,
		CNS,
		Drabenix,
		NCTS,
		Email,
		Unknown,
		CTC, ECS, // the training (customs test) gateways the UK customs module's revenue calculator looks for (written for the build)
	}
}
