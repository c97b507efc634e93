/*
 * Defines a shipment category lookup with a description and a TransportMode kept as text.
 */
using System;
using System.Linq;
namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IShipmentCategoryLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		String Description { get; set; }
		String TransportMode { get; set; }
		#endregion
    }
}
