/*
 * Builds an optional LOC segment for a two-letter country code, using a qualifier fixed at
 * construction. When no country is set, it returns an empty string so the segment drops out of the
 * message.
 */
using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	/// <summary>
	/// LOC Country Segment
	/// </summary>
    [Serializable]
	public class CusdecLocCountrySegment: AbstractSegmentBase
	{
		private string m_Country;
		private readonly string m_IdentificationCode;

		/// <summary>
		/// The two letter 'Country' code
		/// </summary>
		[ValidRegex("^[a-zA-Z]{2}$", true)]
		public string Country
		{
			get { return m_Country;}
			set { m_Country = value; }
		}
		
		/// <summary>
		/// CusdecLocCountrySegment constructor
		/// </summary>
		internal CusdecLocCountrySegment(IEdiCharacterSet characterSet, string identificationCode) : base(characterSet)
		{
			m_IdentificationCode = identificationCode;
		}

		/// <summary>
		/// BuildSegment
		/// </summary>
		public override string BuildSegment()
		{
			// Validation runs before the empty check, unlike CusdecLocLocationSegment, so the
			// attributes are applied even when no country has been set.
			PropertyValidator.Validate(this);
			if (string.IsNullOrEmpty(m_Country))
			{
				return string.Empty;
			}
			// For example, qualifier "35" and country "FR" give "LOC", IS3, "35", IS3, "FR", IS4.
			return "LOC" + CharacterSet.IS3 + m_IdentificationCode + CharacterSet.IS3 + m_Country + CharacterSet.IS4;
		}
	}
}
