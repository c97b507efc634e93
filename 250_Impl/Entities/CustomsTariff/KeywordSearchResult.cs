using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Impl.Commands.Common.Attributes;


namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsTariff
{
	/// <summary>
	/// Container for the keyword search response row
	/// </summary>
	public class KeywordSearchResult : IKeywordSearchResult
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
		/// The chapter number
		/// </summary>
		public int ChapterNumber { get; set; }

		/// <summary>
		/// The chapter subheading number
		/// </summary>
		public int? ChapterSubHeadingNumber { get; set; }

		/// <summary>
		/// The tariff description
		/// </summary>
		[HtmlEncode]
		public string Description { get; set; }
	}
}
