/*
 * A 96B customs declaration variant; after base initialisation it sets the association assigned
 * code to its own fixed value.
 */
using System;


namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec043Message : Cusdec96BMessage
    {
        public Cusdec043Message(IEdiCharacterSet characterSet) : base(characterSet) { }

        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            AssociationAssignedCode = "GB043B";
        }
    }
}
