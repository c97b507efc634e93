/*
 * Message-level GEI SOE segment that inherits all behaviour from UkcinvGeiSoeSegment and only adds
 * an internal constructor.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    [Serializable]
    public class UkcinvGeiMasterSoeSegment : UkcinvGeiSoeSegment
    {
        #region Constructors

        internal UkcinvGeiMasterSoeSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        #endregion
    }
}
