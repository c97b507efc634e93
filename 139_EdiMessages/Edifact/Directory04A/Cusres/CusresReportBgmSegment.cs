/*
 * Parses a BGM segment whose first component is RPA and keeps its report type; any other tag or
 * first component throws MissingOrInvalidSegmentData.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
	using System;
	using CYRETIX.Sequoia.EdiMessages.Properties;

	[Serializable]
	public class CusresReportBgmSegment : AbstractSegmentBase
	{
		#region Fields

		private string m_ReportType;

		#endregion

		#region Properties

		/// <summary>
		/// Report Type
		/// </summary>
		public string ReportType
		{
			get
			{
				return m_ReportType;
			}
		}

		#endregion

		#region Constructors
		
		/// <summary>
		/// Basic Constructor
		/// </summary>
		/// <param name="characterSet">The Character Set to be used</param>
		internal CusresReportBgmSegment(IEdiCharacterSet characterSet)
			: base(characterSet)
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Parses the Segement required.
		/// </summary>
		/// <param name="segment">The Segment</param>
		public override void ParseSegment(string segment)
		{
			if (String.IsNullOrEmpty(segment))
			{
				throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
			}

			string[] splitSegment = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 4);
			if (splitSegment[0].Trim() == "BGM")
			{
				// The Exact splits expect four elements and four components. The report type is
				// the fourth component of the first data element, trimmed.
				string[] splitElement = EdiSplitter.SplitElementExact(splitSegment[1], CharacterSet, 4);
				if (splitElement[0].Trim() == "RPA")
				{
					m_ReportType = splitElement[3].Trim();
					return;
				}
			}
			throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
		}

		#endregion
	}
}
