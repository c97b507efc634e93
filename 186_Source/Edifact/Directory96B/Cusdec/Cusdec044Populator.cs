/*
 * Fills a CUSDEC 044 message from an NctsUnloadingRemarksHeader. After the type checks it runs the
 * segment populators in sequence. Between the terms-of-delivery step and the gross-mass step,
 * ProcessResultsOfControl adds control-result free-text entries built from the header's optional
 * totals.
 */
using System.Globalization;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec
{
    /// <summary>
    /// Defines the implementation of the <see cref="IMessagePopulator" /> for the Cusdec044 message.
    /// </summary>    
	public class Cusdec044Populator : IMessagePopulator
    {
        #region IMessagePopulator Members

        /// <summary>
        /// Populates the cusdec044 message with the <see cref="NctsUnloadingRemarksHeader" />.
        /// </summary>
        /// <param name="ediMessage">The message that needs to be populated.</param>
        /// <param name="businessObject">The native message.</param>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Check.CorrectMessageType<Cusdec044Message>(ediMessage);
            Check.ValidBusinessObject<NctsUnloadingRemarksHeader>(businessObject);

            // An as cast gives null on a type mismatch instead of throwing, so a wrong type that
            // got past the checks above would only fail later as a NullReferenceException.
            var unloadingRemarks = businessObject as NctsUnloadingRemarksHeader;

            var cusdec044Message = ediMessage as Cusdec044Message;

            BgmSegmentPopulator.PopulateBgmSegmentForCusdec044Message(cusdec044Message.BeginningOfMessage, unloadingRemarks);
            LocSegmentPopulator.PopulatePresentationOffice(cusdec044Message, unloadingRemarks);
            TodSegmentPopulator.PopulateUnloadingRemarks(cusdec044Message.TermsOfDelivery, unloadingRemarks);

            ProcessResultsOfControl(cusdec044Message, unloadingRemarks);

            MeaSegmentPopulator.PopulateGrossMass(cusdec044Message.TotalGrossMass, unloadingRemarks);
            TdtSegmentPopulator.PopulateDepartureTransportDetails(cusdec044Message, unloadingRemarks);
            NadSegmentPopulator.PopulateDestinationTraderSegment(cusdec044Message, unloadingRemarks);
            CstSegmentPopulator.PopulateUnloadingRemarksItems(cusdec044Message, unloadingRemarks);
            SelSegmentPopulator.PopulateSeals(cusdec044Message, unloadingRemarks);
            CntSegmentPopulator.PopulateNumberOfItemsCount(cusdec044Message, unloadingRemarks);
            CntSegmentPopulator.PopulateNumberOfPackageCount(cusdec044Message, unloadingRemarks);
        }

        /// <summary>
        /// Adds one control-result entry for each total that has a value. Each entry uses the same
        /// qualifier and indicator with a different pointer, and when all three totals are null no
        /// entry is added.
        /// </summary>
        private void ProcessResultsOfControl(Cusdec044Message message, NctsUnloadingRemarksHeader unloadingRemarks)
        {
            if (unloadingRemarks.TotalNumberOfItems.HasValue)
            {               
                // For example, 12 items gives Pointer "5" and CorrectedValue "12", formatted with
                // the current culture.
                FtxSegmentPopulator.PopulateControlResult(message, new ResultsOfControlInfo { Qualifier="ABV", Indicator="DI", Pointer="5", CorrectedValue=unloadingRemarks.TotalNumberOfItems.Value.ToString(CultureInfo.CurrentCulture)});
            }
            
            if (unloadingRemarks.TotalNumberOfPackages.HasValue)
            {
                FtxSegmentPopulator.PopulateControlResult(message, new ResultsOfControlInfo { Qualifier = "ABV", Indicator = "DI", Pointer = "6", CorrectedValue = unloadingRemarks.TotalNumberOfPackages.Value.ToString(CultureInfo.CurrentCulture) });
            }

            if (unloadingRemarks.TotalGrossMass.HasValue)
            {
                // The {0:f3} format always yields three decimals and, with no provider given, uses
                // the current culture: 1234.5 becomes "1234.500" under en-US and "1234,500" under
                // a culture with a comma decimal separator.
                FtxSegmentPopulator.PopulateControlResult(message, new ResultsOfControlInfo { Qualifier = "ABV", Indicator = "DI", Pointer = "35", CorrectedValue = string.Format("{0:f3}", unloadingRemarks.TotalGrossMass.Value) });
            }
        }

        #endregion
	}
}
