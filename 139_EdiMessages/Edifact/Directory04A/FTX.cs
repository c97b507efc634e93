/*
 * Builds an outbound FTX free-text segment. Text is checked against a character whitelist and
 * escaped when assigned, and unescaped when read. At build time the escaped text is split by
 * Utilities.SplitMessageText with a limit of 70 and written after a subject qualifier, an empty
 * element and a text reference fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A
{
    [Serializable]
    public class FtxSegment : AbstractSegmentBase
    {
		#region Fields

        private string m_FreeText;
		private readonly string m_SubjectQualifier; 
		private readonly string m_TextReference = string.Empty;
		    
		#endregion

		public string FreeText
		{
		    get { return CharacterSet.UnescapeString(m_FreeText); }
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					RegexLibrary.AssertValid("^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]*$", value, string.Format(CultureInfo.InvariantCulture, Resources.XCannotAssignedToPropertyY, value, "FtxSegment.FreeText"));
				}
			    // Stored in escaped form, which BuildSegment writes as is; a null or empty value
			    // skips the regex check.
			    m_FreeText = CharacterSet.EscapeString(value); 
			}
		}

		#region Constructor
		
		public FtxSegment(IEdiCharacterSet characterSet, string subjectQualifier, string textReference)
			: base(characterSet)
		{
			m_SubjectQualifier = subjectQualifier;
			m_TextReference = textReference;
		}

		#endregion

		#region Public Methods
		
		public override string BuildSegment()
		{
			// No text means no segment: the empty string is returned and nothing else is built.
			if (string.IsNullOrEmpty(m_FreeText))
			{
				return string.Empty;
			}

			StringBuilder sb = new StringBuilder();

			sb.Append("FTX");
			sb.Append(CharacterSet.IS3);
			
			sb.Append(m_SubjectQualifier);
			sb.Append(CharacterSet.IS3);
            // The empty append leaves the element between qualifier and reference blank, giving
            // two adjacent IS3 separators.
            sb.Append(string.Empty);
			sb.Append(CharacterSet.IS3);
            sb.Append(m_TextReference);
			sb.Append(CharacterSet.IS3);

			foreach (string s in Utilities.SplitMessageText(m_FreeText, 70))
			{
				sb.Append(s);
				sb.Append(CharacterSet.IS1);
			}

            // Removes the IS1 written after the last chunk, so the final text piece is followed
            // directly by the IS4 terminator.
            sb.Remove(sb.Length - 1, 1);
		    sb.Append(CharacterSet.IS4);

			return sb.ToString();
		}

		#endregion
    }
}
