namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	using System;
	using CYRETIX.Sequoia.Common;

	/// <summary>
	/// Represents an airport LOC segment in the CUSDEC messages, 
	/// which needs just the airport code.
	/// </summary>
	[Serializable]
    public class CusdecLocAirportSegment : AbstractSegmentBase
    {
        private string m_Code;
        private readonly string m_IdentificationCode;

        #region Public Properties

        /// <summary>
        ///     Gets or sets the three character code that represents the airport.
        /// </summary>
        [ValidRegex("^[A-Z0-9]{3}$", true)]
        public string Code
        {
            get { return m_Code; }
            set { m_Code = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Prepares this segment to generate text when requested, using the given character 
		/// set and the defined qualifier value.
        ///  </summary>
        /// <param name="characterSet"></param>
        /// <param name="identificationCode"></param>
        internal CusdecLocAirportSegment(IEdiCharacterSet characterSet, string identificationCode)
            : base(characterSet)
        {
            m_IdentificationCode = identificationCode;
        }
		#endregion

		#region Public Methods

        public override String BuildSegment()
		{
			PropertyValidator.Validate(this);

			if (string.IsNullOrEmpty(m_Code))
			{
				return string.Empty;
			}

			return "LOC" + CharacterSet.IS3 + m_IdentificationCode + CharacterSet.IS3 + m_Code + CharacterSet.IS1 
				+ CharacterSet.IS1 + "3" + CharacterSet.IS4;
		}
		#endregion
	}
}
