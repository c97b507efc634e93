/*
 * Customs declaration variant: the base setup runs first, then the association assigned code is
 * set to this class's own value.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec051Message : Cusdec96BMessage
    {
        public Cusdec051Message(IEdiCharacterSet characterSet) : base(characterSet) { }

        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            AssociationAssignedCode = "GB051";
        }
    }
}
