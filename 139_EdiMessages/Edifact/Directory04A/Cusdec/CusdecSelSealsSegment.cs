using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	/// <summary>
	/// Represents a SEL seal segment.
	/// </summary>
	[System.Serializable]
	public class CusdecSelSealsSegment : AbstractSegmentBase
	{
		#region Fields

		private string m_SealIdentity;
		private string m_Language;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the seal identifier.
		/// </summary>
		/// <remarks>Maximum length is 20 characters</remarks>
		[ValidRegex("^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,20}$")]
		[ValidStringLength(1, 20)]
		public string SealIdentity
		{
			get { return m_SealIdentity; }
			set { m_SealIdentity = value; }
		}

		/// <summary>
		/// Gets or sets the language code.
		/// </summary>
		/// <value>2 character ISO country code.</value>
		[ValidRegex("^[a-zA-Z]{2}$", true)]
		public string Language
		{
			get { return m_Language; }
			set { m_Language = value; }
		}

		#endregion

		#region Construction / Finalisation

		/// <summary>
		/// Initialises a new instance of the <see cref="CusdecSelSealsSegment"/> class.
		/// </summary>
		/// <param name="characterSet">EDIFACT character set.</param>
		internal CusdecSelSealsSegment(IEdiCharacterSet characterSet)
			: base(characterSet)
		{ }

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
			if (string.IsNullOrEmpty(m_SealIdentity))
				return string.Empty;

			PropertyValidator.Validate(this);

			StringBuilder sb = new StringBuilder("SEL");
			sb.Append(CharacterSet.IS3);
			sb.Append(m_SealIdentity);
			if (!string.IsNullOrEmpty(m_Language))
			{
				sb.Append(CharacterSet.IS1);
				sb.Append(string.Empty);
				sb.Append(CharacterSet.IS1);
				sb.Append(m_Language);
			}
			sb.Append(CharacterSet.IS4);

			return sb.ToString();
		}

		#endregion
	}
}
