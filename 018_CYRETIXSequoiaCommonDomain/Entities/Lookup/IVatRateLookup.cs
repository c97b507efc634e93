/*
 * Defines a VAT rate lookup with a description, a code, import and export flags, a tariff code and
 * a non-nullable decimal Rate.
 */
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IVatRateLookup : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties


		string Description { get; set; }
		string Code { get; set; }
		bool IsImport { get; set; }
		bool IsExport { get; set; }
		string TariffCode { get; set; }
		decimal Rate { get; set; }

		#endregion
	}
}
