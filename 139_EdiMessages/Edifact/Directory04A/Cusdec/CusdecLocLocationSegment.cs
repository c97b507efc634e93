/*
 * Builds an optional LOC segment carrying a location code of one to seventeen letters or digits.
 * The qualifier is fixed at construction, and a constant "109" component follows the code. When no
 * code is set, the segment is left out as an empty string.
 */
using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	/// <summary>
	/// LOC segment
	/// </summary>
    [Serializable]
	public class CusdecLocLocationSegment : AbstractSegmentBase
	{
		private readonly string m_IdentificationCode;
		private string m_Code;

		/// <summary>
		/// Code
		/// </summary>
		[ValidRegex("^[0-9A-Za-z]{1,17}$")]
		public string Code
		{
			get { return m_Code;}
			set { m_Code = value; }
		}
		
		/// <summary>
		/// The identification code
		/// </summary>
		[ValidRegex("^[0-9]{1,3}$")]
		public string IdentificationCode { get { return m_IdentificationCode; } }
		
		/// <summary>
		/// CusdecLocLocationSegment constructor
		/// </summary>
		internal CusdecLocLocationSegment(IEdiCharacterSet characterSet, string identificationCode)
			: base(characterSet)
		{
			m_IdentificationCode = identificationCode;
		}
		
		/// <summary>
		/// BuildSegment
		/// </summary>
		public override string BuildSegment()
		{
			// The empty check runs before validation, so an unset code never reaches the
			// validator, including the one-to-three-digit rule on IdentificationCode.
			if (string.IsNullOrEmpty(m_Code))
			{
				return string.Empty;
			}

			PropertyValidator.Validate(this);

			// For example, qualifier "22" and code "ABC12" give "LOC", IS3, "22", IS3, "ABC12",
			// IS1, IS1, "109", IS4. The doubled IS1 leaves an empty component before "109".
			return "LOC" + CharacterSet.IS3 + m_IdentificationCode + CharacterSet.IS3 + m_Code + CharacterSet.IS1 + CharacterSet.IS1 + "109" + CharacterSet.IS4;
		}
	}
}
