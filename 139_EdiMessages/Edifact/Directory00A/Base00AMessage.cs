/*
 * Abstract base for directory 00A EDIFACT messages; it only hands the character set to
 * EdiMessageBase.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A
{
    [Serializable]
    public abstract class Base00AMessage : EdiMessageBase
    {
        #region Constructors
        protected Base00AMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }
        #endregion
    }
}
