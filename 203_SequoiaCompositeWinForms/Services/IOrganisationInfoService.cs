/*
 * Exposes an organisation's badges and its gateway types as read-only lists.
 */
#region

using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.Services
{
	public interface IOrganisationInformationService
	{
		IList<IBadge> Badges { get; }
		IList<GatewayType> GatewayTypes { get; }
	}
}
