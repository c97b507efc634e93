/*
 * Sets up directory 04A messages: after the base initialisation it stamps the directory as 04A
 * and, when the training-mode setting is on, also sets the test indicator to 1.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A
{
    [Serializable]
    public abstract class Base04AMessage : EdiMessageBase
    {
	    protected Base04AMessage(IEdiCharacterSet characterSet) : base(characterSet)
	    {
	    }
	    
	    protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();

            Directory = "04A";

            if (Properties.Settings.Default.TrainingMode)
            {
                TestIndicator = "1";
            }

        }
    }
}
