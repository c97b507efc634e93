namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	using System;
	using CYRETIX.Sequoia.Common;

	/// <summary>
    /// Represents the PCD segment. The PCD implemented is the Discount in % (12)
	/// </summary>
	[Serializable]
    public class CusdecPcdDiscountPercent : AbstractSegmentBase
	{
		#region Private Fields

		private readonly string m_Qualifier;
		private string m_Percentage;
		#endregion

		#region Public Properties

		/// <param name="characterSet">The character set in use</param>
		/// <param name="segmentQualifier">The object that holds the segment's qualifier (12)</param>
        internal CusdecPcdDiscountPercent(IEdiCharacterSet characterSet, string segmentQualifier)
            : base(characterSet)
		{
			m_Qualifier = segmentQualifier;
		}

        /// <summary>
        /// CUSDEC requires that the Discount be a number left justified with a maximum of two decimal places
        /// </summary>
        [ValidRegex(@"^[0-9]{1,3}(\.[0-9][0-9]?)?$", true)]
        public string Percentage
        {
            get { return m_Percentage; }
            set { m_Percentage = value; }
        }
		#endregion

		#region Public Methods

        public override String BuildSegment()
		{
			PropertyValidator.Validate(this);
			if (String.IsNullOrEmpty(m_Percentage))
			{
				return String.Empty;
			}

			string discountSegment = "PCD" + CharacterSet.IS3 + m_Qualifier + CharacterSet.IS1 + m_Percentage + CharacterSet.IS4;
			return discountSegment;
		}
		#endregion
	}
}
