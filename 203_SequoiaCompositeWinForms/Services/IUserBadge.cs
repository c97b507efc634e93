/*
 * A user's badge, with its code, location, type and attached role type names.
 */
#region

using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.Services
{
	public interface IUserBadge
	{
		string BadgeCode { get; }
		string Location { get; }
		string BadgeType { get; }
		IEnumerable<string> RoleTypes { get; }
	}
}
