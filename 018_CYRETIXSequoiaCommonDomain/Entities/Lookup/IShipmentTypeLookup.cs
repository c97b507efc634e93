/*
 * Defines a shipment type lookup with a description and separate IsImport and IsExport flags.
 */
using System;
using System.Linq;
namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IShipmentTypeLookup : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		String Description { get; set; }
		Boolean IsImport { get; set; }
		Boolean IsExport { get; set; }
		#endregion
    }
}
