using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Impl.Commands.Common.Attributes;


namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsTariff
{
	/// <summary>
	/// Commodity detail container
	/// </summary>
	public class CommodityDetail : ICommodityDetail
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
		/// Commodity code
		/// </summary>
		public string CommodityCode { get; set; }

		/// <summary>
		/// List of measures for this commodity
		/// </summary>
		[HtmlEncode]
		public IList<ICommodityMeasure> Measures { get; set; }

		/// <summary>
		/// Collection of footnotes associated to a commodity
		/// </summary>
		public IList<string> FootNotes { get; set; }

		/// <summary>
		/// Collection of additional codes associated to a commodity
		/// </summary>
		public IList<string> AdditionalCodes { get; set; }

		/// <summary>
		/// Commodity supplementary units
		/// </summary>
		public ICommoditySupplementaryUnits CommoditySupplementaryUnits { get; set; }

		/// <summary>
		/// Default Constructor
		/// </summary>
		public CommodityDetail()
		{
			FootNotes = new List<string>();
			AdditionalCodes = new List<string>();
		}
	}
}
