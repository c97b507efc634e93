using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Contrl.Edcs
{
    [Serializable]
    public class ContrlEdcsUcmSegment : ContrlUcmSegment
    {
        /// <summary>
        /// Internal class constructor
        /// </summary>
        /// <param name="characterSet">EDI characterset in use</param>
        internal ContrlEdcsUcmSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Implementation of abstract ParseSegment method which parses the EDI header segment into individual element values 
        /// </summary>
        /// <param name="segment">EDI UCM segment</param>
        public override void ParseSegment(string segment)
        {
            base.ParseSegment(segment);
        }
    }
}
