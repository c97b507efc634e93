/*
 * Describes a role by its name and its role type definition.
 */
namespace CYRETIX.Sequoia.Composite.WinForms.Services
{
	public interface IRole
	{
		string RoleName { get; }
		IRoleType RoleTypeDefinition { get; }
	}
}
