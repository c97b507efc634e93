/*
 * Runs the base 96B declaration initialisation, then sets the association assigned code to this
 * variant's fixed value.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec045Message : Cusdec96BMessage
    {
        public Cusdec045Message(IEdiCharacterSet characterSet) : base(characterSet) { }

        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            AssociationAssignedCode = "GB045";
        }
    }
}
