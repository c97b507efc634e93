/*
 * Defines an other-charge code maintenance lookup holding a code, a description and the MasterDue
 * and HouseDue strings.
 */
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IIataOtherChargeCodeMaintenanceLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		string Code { get; set; }
		string Description { get; set; }
		string MasterDue { get; set; }
		string HouseDue { get; set; }
		#endregion

	}
}
