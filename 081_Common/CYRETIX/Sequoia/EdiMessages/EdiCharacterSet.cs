using System;

namespace CYRETIX.Sequoia.EdiMessages
{
    /// <summary>
    /// This is the base class for all edi characters sets.
    /// </summary>
    [Serializable]
    public abstract class BaseEdiCharacterSet : IEdiCharacterSet
    {
            
        #region constants

        /// <summary>
        ///     Indicates a Unh header
        /// </summary>
        private const string UnhHeader = "UNH";

        #endregion constants

        #region properties

        /// <summary>
        /// ISA:1 Unit Separator
        /// Hex code : 1F
        /// Octal code : 037
        /// </summary>
        public abstract char IS1 { get;}

        /// <summary>
        /// ISA:3 Group Separator
        /// Hex code : 1D
        /// Octal code : 035
        /// </summary>
        public abstract char IS3 { get; }
                    
        /// <summary>
        /// ISA:4 File Separator
        /// Hex code : 1C
        /// Octal code : 034
        /// </summary>
        public abstract char IS4 { get; }

        /// <summary>
        /// Gets the unofficial suffix
        /// </summary>
        public abstract string UnoSuffix { get; }

        /// <summary>
        /// This is the name of the EDI Character Set.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Refers to the Escape Character public property.
        /// </summary>
        public abstract char EscapeCharacter { get; }

        #endregion properties

        #region methods

        /// <summary>
        /// Looks at the message to see if it starts with the header of this character set.
        /// </summary>
        /// <param name="message">The message to check for starts with.</param>
        /// <returns></returns>
        protected abstract bool StartsWith(string message);

        /// <summary>
        /// Looks at the message to determine whether it uses this character set.
        /// </summary>
        /// <param name="message">The tet that you want to check</param>
        /// <returns></returns>
        public bool IsUsedInMessage(string message)
        {
            bool isMessageInCharacterSet = false;
            if (!String.IsNullOrEmpty(message))
            {
                int index = message.IndexOf(this.IS4);
                string unhToCheck = String.Empty;
                if (index > -1 && index + BaseEdiCharacterSet.UnhHeader.Length < message.Length)
                {
                    unhToCheck = message.Substring(index + 1, BaseEdiCharacterSet.UnhHeader.Length);
                }
                isMessageInCharacterSet = message.Length > 8 && this.StartsWith(message) &
                    message[3].CompareTo(this.IS3).Equals(0) &
                    message[8].CompareTo(this.IS1).Equals(0) & 
                    unhToCheck.Equals(BaseEdiCharacterSet.UnhHeader);
            }
            return isMessageInCharacterSet;
        }

        /// <summary>
        /// Provided method for clients that just want a string with escaped characters removed.
        /// </summary>
        /// <param name="message">The passed message that may contain escaped characters.</param>
        /// <returns>The message with escaped characters removed.</returns>
        public virtual string RemoveEscapedCharacters(string message)
        {
            return message;
        }

        /// <summary>
        /// Looks at the given string and escapes any IS1 - IS4 characters with the escape character.
        /// </summary>
        /// <param name="valueToEscape">The string that we want to check for charecters to escape.</param>
        /// <returns>A string with the passed characters escaped.</returns>
        public virtual string EscapeString(string valueToEscape)
        {
            if (string.IsNullOrEmpty(valueToEscape))
            {
                return valueToEscape;
            }

            // need to convert to string builder for replacement method to properly work
            System.Text.StringBuilder escapedMessage = new System.Text.StringBuilder(valueToEscape);

            string escapeCharacterString = new string(new char[] { this.EscapeCharacter });
            string escapedIS1 = string.Concat(this.EscapeCharacter.ToString(), IS1.ToString());
            string escapedIS3 = string.Concat(this.EscapeCharacter.ToString(), IS3.ToString());
            string escapedIS4 = string.Concat(this.EscapeCharacter.ToString(), IS4.ToString());

            escapedMessage.Replace(escapeCharacterString, new string(new char[] { this.EscapeCharacter, this.EscapeCharacter }));
            escapedMessage.Replace(IS1.ToString(), escapedIS1);
            escapedMessage.Replace(IS3.ToString(), escapedIS3);
            escapedMessage.Replace(IS4.ToString(), escapedIS4);

            return escapedMessage.ToString();
        }

        /// <summary>
        /// This method unescapes all of the required IS1 - IS4 Characters for a given Character Set.
        /// </summary>
        /// <param name="valueToUnescape">The value sent in for unescaping</param>
        /// <returns>The unescaped valye</returns>
        public virtual string UnescapeString(string valueToUnescape)
        {
            if (string.IsNullOrEmpty(valueToUnescape))
            {
                return valueToUnescape;
            }

            // need to convert to string builder for replacement method to properly work
            System.Text.StringBuilder unescapedMessage = new System.Text.StringBuilder(valueToUnescape);

            string escapedIS1 = string.Concat(this.EscapeCharacter.ToString(), IS1.ToString());
            string escapedIS3 = string.Concat(this.EscapeCharacter.ToString(), IS3.ToString());
            string escapedIS4 = string.Concat(this.EscapeCharacter.ToString(), IS4.ToString());
            string escapeCharacterString = new string(new char[] { this.EscapeCharacter, this.EscapeCharacter });

            unescapedMessage.Replace(escapedIS1, IS1.ToString());
            unescapedMessage.Replace(escapedIS3, IS3.ToString());
            unescapedMessage.Replace(escapedIS4, IS4.ToString());
            unescapedMessage.Replace(escapeCharacterString, new string(new char[] { this.EscapeCharacter }));
            return unescapedMessage.ToString();
        }

        #endregion methods
    }
}
