using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B
{
    /// <summary>
    /// Base class for the Directory96B messages.
    /// </summary>
    [Serializable]
    public abstract class Base96BMessage : EdiMessageBase
    {
        /// <summary>
        /// Initialises an instance of the Base96BMessage class.
        /// </summary>
        /// <param name="characterSet">The character set to use when building/parsing
        /// edi messages.</param>
        protected Base96BMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }
    }
}
