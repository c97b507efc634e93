using System;
using System.Globalization;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	/// <summary>
	/// Represents a LOC segment with a loading or unloading qualifier.
	/// </summary>
	[System.Serializable]
	public class CusdecLocLoadingUnloadingSegment : AbstractSegmentBase
	{
		#region Fields

		private string m_QualifierCode;
		private string m_PlaceCode;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the location code as defined in the DMS User Guide (Annex Q) where known,
		/// otherwise the ISO location code as specified in UNECE Recommendation No. 16(1).
		/// </summary>
		/// <remarks>Maximum length is 17 characters</remarks>
		[ValidRegex("^[a-zA-Z0-9]*$", false)]
		[ValidStringLength(3, 17)]
		public string PlaceCode
		{
			get { return m_PlaceCode; }
			set { m_PlaceCode = value; }
		}

		#endregion

		#region Construction / Finalisation

		/// <summary>
		/// Initialises a new instance of the <see cref="CusdecLocLoadingUnloadingSegment"/> class.
		/// </summary>
		/// <param name="characterSet">EDIFACT character set.</param>
		/// <param name="segmentQualifier">Location code qualifier.</param>
		internal CusdecLocLoadingUnloadingSegment(IEdiCharacterSet characterSet, string segmentQualifier)
			: base(characterSet)
		{
			m_QualifierCode = segmentQualifier;
		}

		#endregion

		#region Interface

		/// <summary>
		/// Returns the EDIFACT representation of the segment with the current property values.
		/// </summary>
		/// <returns>The EDIFACT representation of the segment.</returns>
		/// <exception cref="InvalidPropertyValueException">A property had an invalid value.</exception>
		/// <exception cref="EdiMessageException">Some other problem occurred.</exception>
		public override string BuildSegment()
		{
			if ((m_PlaceCode == null) || (m_PlaceCode.Length == 0))
				return string.Empty;

			PropertyValidator.Validate(this);

			if ((m_QualifierCode == null) || (m_QualifierCode.Length <= 0))
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
					Resources.InsufficientDataToBuildMessageX, "LOC"));

			return
				"LOC" +
				CharacterSet.IS3 +
				m_QualifierCode +
				CharacterSet.IS3 +
				m_PlaceCode +
				CharacterSet.IS4;
		}

		#endregion

	}
}
