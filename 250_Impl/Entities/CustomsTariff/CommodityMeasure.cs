using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Impl.Commands.Common.Attributes;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsTariff
{
	/// <summary>
	/// Commodity detail tariff measure
	/// </summary>
	public class CommodityMeasure : ICommodityMeasure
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
		/// Description
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Participant
		/// </summary>
		public string Participant { get; set; }

		/// <summary>
		/// Importer type
		/// </summary>
		[SystemTypeString("CYRETIX.Sequoia.Common.Domain.Enums.ImporterTypeEnum")]
		public string TaxType { get; set; }

		/// <summary>
		/// Duty
		/// </summary>
		public string Duty { get; set; }

		/// <summary>
		/// Quota
		/// </summary>
		public string Quota { get; set; }

		/// <summary>
		/// Note
		/// </summary>
		[HtmlEncode]
		public string Notes { get; set; }

		/// <summary>
		/// Measure group code
		/// </summary>
		public string MeasureGroupCode { get; set; }

		/// <summary>
		/// Measure type code
		/// </summary>
		public string MeasureTypeCode { get; set; }

		/// <summary>
		/// Duty type code
		/// </summary>
		public string DutyTypeCode { get; set; }

		/// <summary>
		/// Is tariff measure
		/// </summary>
		public bool IsTariffMeasure { get; set; }

		/// <summary>
		/// Is import measure
		/// </summary>
		public bool IsImport { get; set; }

		/// <summary>
		/// Is export measure
		/// </summary>
		public bool IsExport { get; set; }

		/// <summary>
		/// Related countries
		/// </summary>
		public IList<ICommodityMeasureCountry> RelatedCountries { get; set; }

		/// <summary>
		/// Measure conditions
		/// </summary>
		[HtmlEncode]
		public IList<ICommodityMeasureCondition> MeasureConditions { get; set; }

		/// <summary>
		/// Default constructor
		/// </summary>
		public CommodityMeasure()
		{
			RelatedCountries = new List<ICommodityMeasureCountry>();
			MeasureConditions = new List<ICommodityMeasureCondition>();
		}
	}
}
