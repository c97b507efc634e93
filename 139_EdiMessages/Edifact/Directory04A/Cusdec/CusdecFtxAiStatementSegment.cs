namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	using System;
	using System.Globalization;
	using System.Text;
	using CYRETIX.Sequoia.Common;

	/// <summary>
	/// Represents the Free Text (FTX) segment where the specific subject is different from 
	/// CHG (Reason for Amendment) and CUS (Reason for Deletion).
	/// It is used for the "Additional statement on declaration" (ACB).
	/// </summary>
	[Serializable]
    public class CusdecFtxAiStatementSegment : AbstractSegmentBase
    {
        #region Private Fields

        private string m_Text;
        private string m_Code;
        #endregion

        #region Public Properties

        /// <summary>
        /// The code that identifies the statement
        /// </summary>
        [ValidRegex("^[A-Za-z0-9]{5}$")]
        public string Code
        {
            get { return m_Code; }
            set { m_Code = (value == null) ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// The text written by the user.
        /// </summary>
        [ValidRegex(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(0, 70, true)]
        public string Text
        {
            get { return CharacterSet.UnescapeString(m_Text); }
            set { m_Text = CharacterSet.EscapeString(value); }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the segment using the specified character set.
        /// </summary>
        /// <param name="characterSet"></param>
        public CusdecFtxAiStatementSegment(IEdiCharacterSet characterSet) : base(characterSet) 
        {
        }
        #endregion

        #region Public methods

        public override String BuildSegment()
        {
            if (String.IsNullOrEmpty(m_Code))
            {
                return String.Empty;
            }
            PropertyValidator.Validate(this);
			StringBuilder fqcSegment = new StringBuilder("FTX" + CharacterSet.IS3 + "ACB" + CharacterSet.IS3 +
													 CharacterSet.IS3 + m_Code);
			if (!String.IsNullOrEmpty(m_Text))
			{
				fqcSegment.Append(CharacterSet.IS3 + m_Text);
			}
			fqcSegment.Append(CharacterSet.IS4);
			return fqcSegment.ToString();
		}
		#endregion
	}
}
