using System;

namespace CYRETIX.Sequoia.EdiMessages
{
    /// <summary>
    /// This is an implemenation of the UTIC Proprietary heavy equipement gate information messages.
    /// </summary>
    [Serializable]
    public class EdiCharacterSetUtic : BaseEdiCharacterSet
    {
        #region constants

        /// <summary>
        /// This is the name of the character set
        /// </summary>
        private const string CharacterSetName = "CharacterSetUtic";


        #endregion constants

        #region IEdiCharacterSet Members

        /// <summary>
        /// ISA:1
        /// Component data element separator is the '\\' char.
        /// </summary>
        public override char IS1
        {
            get { return '\\'; }
        }

        /// <summary>
        /// ISA:3 
        /// Data element separator is the '#' char.
        /// </summary>
        public override char IS3
        {
            get { return '#'; }
        }

        /// <summary>
        /// ISA:4
        /// Segment terminator is the '{' char.
        /// </summary>
        public override char IS4
        {
            get { return '{'; }
        }

        /// <summary>
        /// Gets the unofficial suffix.
        /// "A" is the Unofficial Suffix for this specific character set.
        /// </summary>
        public override string UnoSuffix
        {
            get { return "A"; }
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
            return message.StartsWith("UNB" + IS3.ToString());
        }

        /// <summary>
        /// This is the specified escape character.
        /// </summary>
        public override char EscapeCharacter
        {
            get { return '?'; }
        }

        #endregion methods
    }
}
