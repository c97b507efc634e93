using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	/// <summary>
	/// Represents a RFF segment with deferment account references.
	/// </summary>
	[System.Serializable]
	public class CusdecRffDefermentSegment : AbstractSegmentBase
	{
		#region Fields

		private readonly string m_Identifier;

		private string m_Number;
		private string m_Prefix;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the RFF number.
		/// </summary>
		/// <value>RFF number.</value>
		public string Number
		{
			get { return m_Number; }
			set { m_Number = value; }
		}

		/// <summary>
		/// Gets or sets the RFF prefix code.
		/// </summary>
		/// <value>RFF prefix code.</value>
		public string Prefix
		{
			get { return m_Prefix; }
			set { m_Prefix = value; }
		}

		#endregion

		#region Construction / Finalisation

		/// <summary>
		/// Initialises a new instance of the <see cref="CusdecRffDefermentSegment"/> class.
		/// </summary>
		/// <param name="characterSet">EDIFACT character set.</param>
		/// <param name="identifier">RFF deferment account type.</param>
		public CusdecRffDefermentSegment(IEdiCharacterSet characterSet, string identifier)
			: base(characterSet)
		{
			m_Identifier = identifier;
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
			// Omit segment if number value not provided.
			if ((m_Number == null) || (m_Number.Length == 0))
				return string.Empty;

			PropertyValidator.Validate(this);

			string segment = string.Empty;
			if ((m_Number != null) && (m_Number.Length > 0))
			{
				segment =
					"RFF" +
					CharacterSet.IS3 +
					m_Identifier +
					CharacterSet.IS1 +
					m_Number;

				if ((m_Prefix != null) && (m_Prefix.Length > 0))
					segment += CharacterSet.IS1 + m_Prefix;

				segment += CharacterSet.IS4;
			}

			return segment;
		}

		#endregion
	}
}
