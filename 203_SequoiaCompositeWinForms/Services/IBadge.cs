/*
 * A read-only badge code paired with its gateway type.
 */
#region


#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.Services
{
	public interface IBadge
	{
		string BadgeCode { get; }
		GatewayType GatewayType { get; }
	}
}
