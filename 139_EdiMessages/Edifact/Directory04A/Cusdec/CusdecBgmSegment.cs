/*
 * Builds the BGM segment text for a CUSDEC message from three parts: a message code fixed at
 * construction, a three-letter declaration currency that starts as GBP, and a one-digit message
 * function. The owning message sets the function just before building. BuildSegment validates the
 * attributed properties, rejects an empty currency, and then joins the parts with the character
 * set's separators.
 */
using System;
using CYRETIX.Sequoia.Common;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	/// <summary>
	/// BGM segment
	/// </summary>
    [Serializable]
	public class CusdecBgmSegment : AbstractSegmentBase
	{
		private readonly string m_MessageCode;
		private string m_DeclarationCurrency = "GBP";
		private string m_MessageFunction;
		
		/// <summary>
		/// Message code
		/// </summary>
		public string MessageCode { get { return m_MessageCode; } }
		
		/// <summary>
		/// Declaration currency, defaults to GBP
		/// </summary>
		public string DeclarationCurrency
		{
			get
			{
				return m_DeclarationCurrency;
			}
			set
			{
				// A null or empty value skips the three-letter check and is still stored, so
				// BuildSegment throws for it rather than this setter.
				if (!string.IsNullOrEmpty(value))
				{
					// The regex accepts exactly three ASCII letters in either case, so "gbp" is
					// stored as given and "GB" or "GBPX" fails.
					RegexLibrary.AssertValid(@"^[A-Za-z]{3}$", value, string.Format(CultureInfo.InvariantCulture,
                         EdiMessages.Properties.Resources.XCannotAssignedToPropertyY,value,"MessageCode.DeclarationCurrency"));
				}
				m_DeclarationCurrency = value;
			}
		}

		/// <summary>
		/// Message function, validated to a single digit
		/// </summary>
		[ValidRegex("^[0-9]$")]
		public string MessageFunction
		{
			get { return m_MessageFunction; }
			set { m_MessageFunction = value; }
		}
		
		/// <summary>
		/// CusdecBgmSegment constructor
		/// </summary>
		internal CusdecBgmSegment(IEdiCharacterSet characterSet, string messageCode) : base(characterSet)
		{
			m_MessageCode = messageCode;
		}

		/// <summary>
		/// Build
		/// </summary>
		public override string BuildSegment()
		{
			PropertyValidator.Validate(this);
			// The currency is the one required value here; an empty message function is not caught
			// by this check.
			if (string.IsNullOrEmpty(m_DeclarationCurrency))
			{
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, 
					EdiMessages.Properties.Resources.InsufficientDataToBuildMessageX,
					"Edifact.Cusdec.BgmSegment"));
			}

			// For example, code "IFW", currency "GBP" and function "9" give "BGM", IS3, "IFW",
			// IS1, IS1, "109", IS1, "GBP", IS3, IS3, "9", IS4. The doubled IS3 leaves an empty
			// element before the function.
			return "BGM" + CharacterSet.IS3 + m_MessageCode + 
				CharacterSet.IS1 + CharacterSet.IS1 + "109" + CharacterSet.IS1 + m_DeclarationCurrency + CharacterSet.IS3 + CharacterSet.IS3 + m_MessageFunction +
				CharacterSet.IS4;
		}
	}
}
