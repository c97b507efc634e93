/*
 * Makes a 96B customs declaration that runs the base setup first and then sets its own association
 * assigned code, which overrides any base value.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec007Message : Cusdec96BMessage
    {
        public Cusdec007Message(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            AssociationAssignedCode = "GB007A";
        }
    }
}
