/*
 * Describes one privilege by name, action and key, along with the role types it is associated
 * with.
 */
#region

using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.Services
{
	public interface IUserAccessRight
	{
		string PrivilegeName { get; }
		string PrivilegeActionName { get; }
		string PrivilegeKey { get; }
		IEnumerable<IRoleType> AssociatedRoleTypes { get; }
	}
}
