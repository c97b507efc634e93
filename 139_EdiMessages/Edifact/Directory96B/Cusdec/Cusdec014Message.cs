/*
 * Customs declaration variant whose setup calls the base first, then sets the association assigned
 * code to this class's fixed value.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec014Message : Cusdec96BMessage
    {
        public Cusdec014Message(IEdiCharacterSet characterSet) : base(characterSet) { }

        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            AssociationAssignedCode = "GB014A";
        }
    }
}
