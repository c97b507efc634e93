using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;


namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsTariff
{
	/// <summary>
	/// Commodity detail tariff measure condition
	/// </summary>
	public class CommodityMeasureCondition : ICommodityMeasureCondition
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
		/// Description
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Details (list of permitted and restricted documents and actions)
		/// </summary>
		public IList<ICommodityMeasureConditionDetail> Details { get; set; }

		/// <summary>
		/// Default constructor
		/// </summary>
		public CommodityMeasureCondition()
		{
			Details = new List<ICommodityMeasureConditionDetail>();
		}
	}
}
