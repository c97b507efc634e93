using System;

namespace CYRETIX.Sequoia.EdiMessages
{
    /// <summary>
    /// This is the debug edi character set class.
    /// </summary>
    [Serializable]
    public class DebugEdiCharacterSet : BaseEdiCharacterSet
    {
        #region constants

        /// <summary>
        /// This is the name of the character set
        /// </summary>
        private const string CharacterSetName = "DebugCharacterSet";

        #endregion constants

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
        /// "B" is the Unofficial Suffix for this specific character set.
        /// </summary>
        public override string UnoSuffix
        {
            get { return "B"; }
        }

        /// <summary>
        /// This is the name of the character set.
        /// "DebugCharacterSet" is the name of this character set.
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
        /// ? is the ecape character to be used for this character set.
        /// </summary>
        public override char EscapeCharacter
        {
            get { return '?'; }
        }

        #endregion methods
    }
}
