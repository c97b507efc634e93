/*
 * Runs the 96B customs declaration base setup first, then sets this variant's own association
 * assigned code, which replaces any earlier value.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec015Message : Cusdec96BMessage
    {
        public Cusdec015Message(IEdiCharacterSet characterSet) : base(characterSet) { }

        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            AssociationAssignedCode = "GB015B";
        }
    }
}
