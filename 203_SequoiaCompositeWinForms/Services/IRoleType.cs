/*
 * Identifies a role type by a key and a display name.
 */
namespace CYRETIX.Sequoia.Composite.WinForms.Services
{
	public interface IRoleType
	{
		string RoleTypeKey { get; }
		string RoleTypeName { get; }
	}
}
