using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;


namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsTariff
{
	/// <summary>
	/// Commodity detail tariff measure condition detail
	/// </summary>
	public class CommodityMeasureConditionDetail : ICommodityMeasureConditionDetail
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
		/// Code
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// Requirement description
		/// </summary>
		public string Requirement { get; set; }

		/// <summary>
		/// Action description
		/// </summary>
		public string Action { get; set; }
	}
}
