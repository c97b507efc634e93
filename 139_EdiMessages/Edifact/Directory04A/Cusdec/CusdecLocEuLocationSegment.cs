using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	/// <summary>
	/// Represents a LOC segment with an EU Location qualifier.
	/// </summary>
	[System.Serializable]
	public class CusdecLocEuLocationSegment : AbstractSegmentBase
	{
		#region Fields

		private string m_Qualifier;
		private string m_LocationCode;

		#endregion

		#region Properties

		/// <summary>
		/// Location code as defined in the DMS User Guide (Annex Q) where known,
		/// otherwise the ISO location code as specified in UNECE Recommendation No. 16(1).
		/// </summary>
		/// <remarks>Maximum length is 17 characters</remarks>
		[ValidRegex("^[a-zA-Z0-9]*$")]
		[ValidStringLength(1, 17)]
		public string LocationCode
		{
			get { return m_LocationCode; }
			set { m_LocationCode = value; }
		}

		#endregion

		#region Construction / Finalisation

		/// <summary>
		/// Initialises a new instance of the <see cref="CusdecLocEuLocationSegment"/> class.
		/// </summary>
		/// <param name="characterSet">EDIFACT character set.</param>
		/// <param name="qualifier">LOC code qualifier.</param>
		internal CusdecLocEuLocationSegment(IEdiCharacterSet characterSet, string qualifier) : base(characterSet)
		{
			m_Qualifier = qualifier;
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
			if ((m_LocationCode == null) || (m_LocationCode.Length == 0))
				return string.Empty;

			PropertyValidator.Validate(this);

			return
				"LOC" +
				CharacterSet.IS3 +
				m_Qualifier +
				CharacterSet.IS3 +
				m_LocationCode +
				CharacterSet.IS4;
		}

		#endregion

	}
}
