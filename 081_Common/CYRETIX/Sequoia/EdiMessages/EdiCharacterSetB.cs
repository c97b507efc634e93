using System;

namespace CYRETIX.Sequoia.EdiMessages
{
    /// <summary>
    /// This is the edi character set B class.
    /// This character set does not use an escape character.
    /// </summary>
    [Serializable]
    public class EdiCharacterSetB : BaseEdiCharacterSet
    {
        #region constants

        /// <summary>
        /// This is the name of the character set.
        /// </summary>
        private const string CharacterSetName = "CharacterSetB";

        #endregion constants

        #region IEdiCharacterSet Members

        /// <summary>
        /// ISA:1
        /// Component data element separator is the unit separator char (hex 1F).
        /// </summary>
        public override char IS1
        {
            get { return '\u001F'; }
        }

        /// <summary>
        /// ISA:3 
        /// Data element separator is the group separator char (hex 1D).
        /// </summary>
        public override char IS3
        {
            get { return '\u001D'; }
        }

        /// <summary>
        /// ISA:4
        /// Segment terminator is the file separator char (hex 1C).
        /// </summary>
        public override char IS4
        {
            get { return '\u001C'; }
        }

        /// <summary>
        /// Gets the unofficial suffix.
        /// "B" is the Unofficial Suffix for this specific character set.
        /// </summary>
        public override string UnoSuffix
        {
            get { return "B"; }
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
            return message.StartsWith("UNB" + IS3.ToString() + "UNOB");
        }

        /// <summary>
        /// This is the specified escape character.
        /// This character set has no escape character.
        /// </summary>
        public override char EscapeCharacter
        {
            get { return '\0'; }
        }

        /// <summary>
        /// No escaping is done for this character set.
        /// </summary>
        /// <param name="valueToEscape">The value sent in for escaping.</param>
        /// <returns>The passed value.</returns>
        public override string EscapeString(string valueToEscape)
        {
            return valueToEscape;
        }

        /// <summary>
        /// No unescaping is done for this character set.
        /// </summary>
        /// <param name="valueToUnescape">The value sent in for unescaping.</param>
        /// <returns>The passed value.</returns>
        public override string UnescapeString(string valueToUnescape)
        {
            return valueToUnescape;
        }

        #endregion methods
    }
}
