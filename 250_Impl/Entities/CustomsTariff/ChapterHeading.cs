using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Impl.Commands.Common.Attributes;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsTariff
{
	/// <summary>
	/// Chapter notes and descriptive information for the requested chapter and subheading
	/// </summary>
	public class ChapterHeading : IChapterHeading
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
		/// The selected chapter number
		/// </summary>
		public int ChapterNumber { get; set; }

		/// <summary>
		/// The subheading number (or null if selecting a chapter number)
		/// </summary>
		public int? ChapterSubHeadingNumber { get; set; }

		/// <summary>
		/// The chapter description
		/// </summary>
		[HtmlEncode]
		public string Description { get; set; }

		/// <summary>
		/// The chapter notes
		/// </summary>
		[HtmlEncode]
		public string ChapterNotes { get; set; }

		/// <summary>
		/// The section notes
		/// </summary>
		[HtmlEncode]
		public string SectionNotes { get; set; }

	}
}
