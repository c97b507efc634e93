using System;

namespace CYRETIX.Sequoia.EdiMessages
{
    /// <summary>
    /// This is the edi character set C class.
    /// </summary>
    [Serializable]
    public class EdiCharacterSetC : BaseEdiCharacterSet
    {
        #region contstants

        /// <summary>
        /// This is the name of the character set.
        /// </summary>
        private const string CharacterSetName = "EdiCharacterSetC";

        #endregion contstants

        #region IEdiCharacterSet Members

        /// <summary>
        /// ISA:1
        /// Component data element separator is the ':' char.
        /// </summary>
        public override char IS1
        {
            get { return ':'; }
        }

        /// <summary>
        /// ISA:3 
        /// Data element separator is the '+' char.
        /// </summary>
        public override char IS3
        {
            get { return '+'; }
        }

        /// <summary>
        /// ISA:4
        /// Segment terminator is the ''' char.
        /// </summary>
        public override char IS4
        {
            get { return '\''; }
        }

        /// <summary>
        /// Gets the unofficial suffix.
        /// "C" is the Unofficial Suffix for this specific character set.
        /// </summary>
        public override string UnoSuffix
        {
            get { return "C"; }
        }

        /// <summary>
        /// This is the name of the character set.
        /// </summary>
        public override string Name
        {
            get { return CharacterSetName; }
        }

        #endregion properties

        #region methods

        /// <summary>
        /// This method looks at the message to see if it starts with this method.
        /// </summary>
        /// <param name="message">The message to check for starts with.</param>
        /// <returns></returns>
        protected override bool StartsWith(string message)
        {
            return message.StartsWith("UNB" + IS3.ToString() + "UNO");
        }

        /// <summary>
        /// This is the specified escape character.
        /// </summary>
        public override char EscapeCharacter
        {
            get { return '?'; }
        }

        #endregion methods

        /// <summary>
        /// This method takes the message and removes all escaped characters.
        /// </summary>
        /// <param name="message">The message to remove the characters from.</param>
        /// <returns>The clean string.</returns>
        public override string RemoveEscapedCharacters(string message)
        {
            System.Text.StringBuilder modifiedMessage = new System.Text.StringBuilder(message);

            string modifiedS4 = Convert.ToString(this.EscapeCharacter) + Convert.ToString(this.IS4);
            modifiedMessage.Replace(modifiedS4, "\"");

            string modifiedS3 = Convert.ToString(this.EscapeCharacter) + Convert.ToString(this.IS3);
            modifiedMessage.Replace(modifiedS3, "&");

            string modifiedS1 = Convert.ToString(this.EscapeCharacter) + Convert.ToString(this.IS1);
            modifiedMessage.Replace(modifiedS1, ";");

            string modifiedEscape = Convert.ToString(this.EscapeCharacter) + Convert.ToString(this.EscapeCharacter);
            modifiedMessage.Replace(modifiedEscape, this.EscapeCharacter.ToString());

            return modifiedMessage.ToString();
        }
    }
}
