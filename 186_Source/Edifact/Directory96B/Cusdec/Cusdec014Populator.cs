using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec
{
    /// <summary>
    /// Defines the implementation of the <see cref="IMessagePopulator" /> for the Cusdec014 message.
    /// </summary>   
	public class Cusdec014Populator : IMessagePopulator
    {
        #region IMessagePopulator Members

        /// <summary>
        /// Populates the cusdec014 message with the <see cref="NctsDeclaration" />.
        /// </summary>
        /// <param name="ediMessage">The message that needs to be populated.</param>
        /// <param name="businessObject">The <see cref="CYRETIXBusinessObject" /> that holds the information.</param>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Check.CorrectMessageType<Cusdec014Message>(ediMessage);
            Check.ValidBusinessObject<NctsDeclaration>(businessObject);

            var declaration = businessObject as NctsDeclaration;

            var cusdec014Message = ediMessage as Cusdec014Message;

            BgmSegmentPopulator.PopulateBgmSegmentForCusdec014Message(cusdec014Message.BeginningOfMessage, declaration);
			FtxSegmentPopulator.PopulateCancellationReason(cusdec014Message, declaration);
            DtmSegmentPopulator.PopulateCancellationRequestDate(cusdec014Message, declaration);
            NadSegmentPopulator.PopulatePrinicpalTraderSegment(cusdec014Message, declaration.NctsDeclarationHeader);
            LocSegmentPopulator.PopulateDepartureCustomsOffice(cusdec014Message, declaration);
        }

        #endregion
	}
}
