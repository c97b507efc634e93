/*
 * Abstract base for directory 912 messages; Directory is set after the base initialisation, so
 * "912" replaces any value the base assigns.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912
{
    [Serializable]
    public abstract class Base912Message : EdiMessageBase
    {
        
        protected Base912Message(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            Directory = "912";
        }

    }
}
