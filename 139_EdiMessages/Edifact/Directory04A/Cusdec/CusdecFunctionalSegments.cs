/*
 * Turns a monetary amount and a package count into CUSDEC segment strings, each ending with the
 * character set's IS4 terminator. Both classes keep their values as strings and render them only
 * when BuildSegment is called. An unset segment returns an empty string, so the containing message
 * can append the result without checking. MOA checks its values through PropertyValidator at build
 * time, while CNT rejects a bad count as soon as it is assigned. The constructors are internal, so
 * instances come from code in this assembly that supplies the character set and, for MOA, the
 * qualifier.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	using System;
	using System.Globalization;
	using CYRETIX.Common;
	using CYRETIX.Sequoia.Common;

	/// <summary>
	/// Represents the MOA (monetary amount) segment.
	/// No amount and no currency means that no segment is written.
	/// </summary>
	[Serializable]
    public class CusdecMoaSegment : AbstractSegmentBase
	{
		#region Private Fields

		private string m_Amount;
		private string m_Currency;
		/// <summary>
		/// Qualifier written as the first component after the tag; it is fixed at construction, so
		/// one instance serves one monetary function.
		/// </summary>
		private readonly string m_MessageCode;
		#endregion
		#region Public Properties

        /// <param name="characterSet">The character set in use</param>
        /// <param name="messageCode">code for code list Monetary amount function, encoded qualifier</param>
        internal CusdecMoaSegment(IEdiCharacterSet characterSet, string messageCode)
            : base(characterSet)
		{
			m_MessageCode = messageCode;
		}

        /// <summary>
        /// Accepts one to ten integer digits with an optional one- or two-digit fraction, such as
        /// "125.5" or "1234567890.99"; "1.234" and ".5" do not match.
        /// </summary>
        [ValidRegex(@"^[0-9]{1,10}(\.[0-9][0-9]?)?$", true)]
        public string Amount
        {
            get { return m_Amount; }
            set { m_Amount = value; }
        }

        [ValidRegex("^[A-Za-z]{3}$", true)]
        public string Currency
        {
            get { return m_Currency; }
            set { m_Currency = value; }
        }

		#endregion

		#region Public Methods

        public override String BuildSegment()
		{
			// Both values empty means the segment is omitted and nothing is validated; if either
			// one is set, the segment is validated and built.
			if (string.IsNullOrEmpty(m_Currency)
                && string.IsNullOrEmpty(m_Amount))
			{
				return string.Empty;
			}
			PropertyValidator.Validate(this);
			// With qualifier "39", amount "125.50" and currency "GBP" this yields "MOA", IS3,
			// "39", IS1, "125.50", IS1, "GBP", IS4 in that order; without a currency the last IS1
			// and code are left out.
			string moaSegment = "MOA" + CharacterSet.IS3 + m_MessageCode + CharacterSet.IS1 + m_Amount;
			if (!string.IsNullOrEmpty(m_Currency))
			{
				moaSegment += CharacterSet.IS1 + m_Currency;
			}
			return moaSegment + CharacterSet.IS4;
		}
		#endregion
	}
	/// <summary>
	/// Represents the CNT total packages segment
	/// </summary>
	[Serializable]
    public class CusdecCntTotalPackagesSegment : AbstractSegmentBase
	{
		#region Private Fields

		private string m_TotalPackages;

        /// <summary>
        /// Gets or sets the Total Packages (11).
        /// </summary>
	    public string TotalPackages
	    {
	        get { return m_TotalPackages; }
	        set
	        {
	            // Null or empty is stored without checks, and BuildSegment then emits nothing.
	            if (!string.IsNullOrEmpty(value))
	            {
	                RegexLibrary.AssertValid(@"^\d+$", value,
	                                         string.Format(CultureInfo.InvariantCulture,
                                                           Properties.Resources.XCannotAssignedToPropertyY,
	                                                       value,
	                                                       "CusdecCntTotalPackagesSegment.TotalPackages"
	                                             ));
	                // Digits only and at most seven of them, so "1234567" is kept while "12345678"
	                // throws and leaves the old value in place.
	                if (value.Length > 7)
	                {
	                    throw new InvalidPropertyValueException(string.Format(
                            CultureInfo.InvariantCulture,
                            Properties.Resources.XCannotAssignedToPropertyY,
	                        value,
	                        "CusdecCntTotalPackagesSegment.TotalPackages"
	                        ));
	                }
	            }
	            m_TotalPackages = value;
	        }
	    }

	    #endregion

        #region Constructors
        internal CusdecCntTotalPackagesSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }
        #endregion

		#region Public Methods

        public override String BuildSegment()
        {
            if (string.IsNullOrEmpty(m_TotalPackages))
            {
                return string.Empty;
            }

            // The count qualifier is always "11"; a count of "42" gives "CNT", IS3, "11", IS1,
            // "42", IS4.
            return "CNT" + CharacterSet.IS3 + "11" + CharacterSet.IS1 + m_TotalPackages + CharacterSet.IS4;

        }

		#endregion
	}
}
