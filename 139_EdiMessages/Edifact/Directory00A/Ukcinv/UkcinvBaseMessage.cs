using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    [Serializable]
    public class UkcinvBaseMessage : Base00AMessage
    {
	  
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="characterSet">EDI characterset in use</param>
        public UkcinvBaseMessage(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        #region Overrides
        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();

            Directory = "00A";
            AssociationAssignedCode = "109001";	//	Implementation 1.0 Level E constant
            ControllingAgency = "UN";		    // UN = United Nations Economic Commission for Europe
            MessageReleaseVersion = "D";        // Identifies this as a PUBLISHED message release not a DRAFT message release
            MessageType = "UKCINV";
            RecipientQualifier = "IATA";	    // set to IATA for consistency in UKC Edifact messages
            SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
            SenderQualifier = "IATA";           // set to IATA for consistency in UKC Edifact messages
            SyntaxVersion = "2";                // Identifies the syntax version as being the  syntax version in use by the system (2)
        }
        #endregion
    }
}
