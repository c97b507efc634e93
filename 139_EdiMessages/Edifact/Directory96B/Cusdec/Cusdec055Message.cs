/*
 * Specialises the 96B customs declaration by setting its own association assigned code once the
 * base initialisation has run.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec055Message : Cusdec96BMessage
    {
        public Cusdec055Message(IEdiCharacterSet characterSet) : base(characterSet) { }

        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            AssociationAssignedCode = "GB055";
        }
    }
}
