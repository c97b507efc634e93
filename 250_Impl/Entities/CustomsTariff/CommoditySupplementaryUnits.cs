using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsTariff
{
	/// <summary>
	/// Commodity Supplementary units
	/// </summary>
	public class CommoditySupplementaryUnits : ICommoditySupplementaryUnits
	{
		/// <summary>
		/// Unique identifier
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// Reference to parent object
		/// </summary>
		public ISequoiaEntity Parent { get; set; }

		/// <summary>
		/// Second quantity units
		/// </summary>
		public string SecondQuantityUnits { get; set; }

		/// <summary>
		/// Third quantity units
		/// </summary>
		public string ThirdQuantityUnits { get; set; }
	}
}
