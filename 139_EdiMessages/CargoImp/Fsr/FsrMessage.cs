using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fsr
{
    [Serializable]
    public class FsrMessage : CargoImpMessageBase
    {
        [ValidRegex("^([A-Za-z]{3}|[0-9]{3})-[0-9]{8}$")]
        public string AirWaybillNumber { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FsrMessage" /> class.
        /// </summary>
        /// <param name="characterSet">The character set to use when building / parsing.</param>
        public FsrMessage(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }
        protected override string BuildCargoImpContent()
        {
            return FsrConstants.FsrHeader + Environment.NewLine + AirWaybillNumber;
        }

        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            AssociationAssignedCode = "IATA";
            ControllingAgency = "Z1";
            MessageReleaseVersion = "0";
            MessageType = "CIMFSR";
            RecipientQualifier = "IATA";
            SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
            SenderQualifier = "IATA";
            SyntaxVersion = "2";
            Directory = "0";
        }

        protected override void ParseCargoImpContent(string cargoImpContent)
        {
        	if (string.IsNullOrEmpty(cargoImpContent))
        	{
				throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
        	}
	
			var messageData = cargoImpContent.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
	
			// The first element should always be "FSR" and then we should have a single element left over.
			if (messageData.Length != 2 || messageData[0] != FsrConstants.FsrHeader)
			{
				throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
			}
			
			AirWaybillNumber = messageData[1];
        }
    }
}
