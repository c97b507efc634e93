/*
 * Specialises the 96B customs declaration by assigning its own association assigned code after the
 * base setup has completed.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec029Message : Cusdec96BMessage
    {
        public Cusdec029Message(IEdiCharacterSet characterSet) : base(characterSet) { }

        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            AssociationAssignedCode = "GB029";
        }
    }
}
