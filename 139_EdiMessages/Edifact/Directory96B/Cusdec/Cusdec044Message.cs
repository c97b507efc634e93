/*
 * Makes a customs declaration that keeps all 96B base behaviour but sets the association assigned
 * code after base setup, so this value takes effect.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec044Message : Cusdec96BMessage
    {
        public Cusdec044Message(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            AssociationAssignedCode = "GB044A";
        }
    }
}
