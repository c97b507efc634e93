/*
 * Defines a warehouse premises lookup with a code, a name, an IsActive flag and a
 * CdsSupervisingOfficeCode string.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    public partial interface IWarehousePremisesLookup : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		String Code { get; set; }
		String Name { get; set; }
		Boolean IsActive { get; set; }
		String CdsSupervisingOfficeCode { get; set; }
		#endregion
    }
}
