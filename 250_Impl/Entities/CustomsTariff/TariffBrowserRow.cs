using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Impl.Commands.Common.Attributes;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsTariff
{
	/// <summary>
	/// Container for the browser detail response row
	/// </summary>
	public class TariffBrowserRow : ITariffBrowserRow
	{
		/// <summary>
		/// Unique identifier
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// Reference to parent domain object
		/// </summary>
		public ISequoiaEntity Parent { get; set; }

		/// <summary>
		/// The browser row text
		/// </summary>
		[HtmlEncode]
		public string Text { get; set; }

		/// <summary>
		/// The display order
		/// </summary>
		public int DisplayOrder { get; set; }

		/// <summary>
		/// The level for which the commodity is being displayed
		/// </summary>
		public int DisplayLevel { get; set; }

		/// <summary>
		/// The chapter number
		/// </summary>
		public int Chapter { get; set; }

		/// <summary>
		/// The chapter subheading
		/// </summary>
		public int ChapterSubHeading { get; set; }


		/// <summary>
		/// Commodity code
		/// </summary>
		public string CommodityCode { get; set; }

		/// <summary>
		/// Specific provisions
		/// </summary>
		public string SpecificProvisions { get; set; }

		/// <summary>
		/// The units
		/// </summary>
		public IList<string> Units { get; set; }

		/// <summary>
		/// The full rate (sometimes contains footnotes)
		/// </summary>
		[HtmlEncode]
		public string FullRate { get; set; }

		/// <summary>
		/// The value added tax
		/// </summary>
		public string ValueAddedTax { get; set; }

		/// <summary>
		/// The preferential rate
		/// </summary>
		public string PreferentialRates { get; set; }

		/// <summary>
		/// If any footnotes will need to be loaded
		/// </summary>
		public int FootNoteCount { get; set; }

		/// <summary>
		/// Default constructor
		/// </summary>
		public TariffBrowserRow()
		{
			Units = new List<string>();
		}

	}
}
