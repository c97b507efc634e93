 using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cukfsr
{
    /// <summary>
    /// This class represents the CUKFSR FSN message.
    /// </summary>
    [Serializable]
    public class CukfsrfsnMessage : CukfsrMessage
    {
        public CukfsrfsnMessage(IEdiCharacterSet characterSet): base(characterSet)
        {

        }
        /// <summary>
        /// Subtype of the message.
        /// </summary>
        public override string MessageSubType
        {
            get { return "FSN"; }
        }


    }
}
