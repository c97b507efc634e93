/*
 * Translates document segments from CUSRES and report messages. On the business-object side, every
 * report document except those qualified "960" becomes an accounting rejection. Its type and extra
 * details are chosen by the qualifier. On the XML side, only the trader's own reference is
 * written: from "960" documents for reports, and from the message's DocReference for CUSRES.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory04A.Cusres
{
    using System.Xml.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;

    internal static class DocSegmentTranslator
    {
        internal static void HandleDocSegments(SadAcceptanceResponse sadResponse, CusresMessage message)
        {
        }

        /// <summary>
        /// Each qualifying document adds a new rejection. The rejection first receives the shared
        /// fields: description, code, the trader's turn when a trader is present, and the first
        /// revenue total. Type-specific data is added afterwards.
        /// </summary>
        internal static void HandleDocSegments(SadAcceptanceResponse sadResponse, CusresReportMessage message)
        {
            foreach (var docSegement in message.Documents)
            {
                // "960" documents carry the trader's own reference, which is written only by the
                // XML overload below.
                if (docSegement.Qualifier == "960") continue;

                var accountingRejection = sadResponse.AddNewAccountingRejection();
                accountingRejection.Description = docSegement.RejectionDescription;
                accountingRejection.Code = docSegement.RejectionCode;

                if (docSegement.Trader != null)
                {
                    accountingRejection.Turn = docSegement.Trader.Turn;
                }

                // Only the first revenue entry is used. Its total is cast to decimal.
                if (docSegement.Revenues.Count > 0)
                {
                    accountingRejection.Amount = (decimal) docSegement.Revenues[0].Total;
                }

                // "239" sets the FAS type and adds the EPU number when present. "357" sets the
                // SSCTY type with the standing security reference. "461" sets the DAN type with
                // the deferment number and prefix. Any other qualifier leaves the rejection type
                // unassigned here.
                switch (docSegement.Qualifier)
                {
                    case "239":
                        accountingRejection.AccountingRejectionType = AccountingRejectionTypeDataRow.FAS(sadResponse.PersistenceManager);
                        if (docSegement.Epu != null)
                        {
                            accountingRejection.FasEpuNumber = docSegement.Epu.EpuNumber;
                        }
                        break;
                    case "357":
                        accountingRejection.AccountingRejectionType = AccountingRejectionTypeDataRow.SSCTY(sadResponse.PersistenceManager);
                        accountingRejection.SecurityReference = docSegement.StandingSecurity.ReferenceValue;
                        break;
                    case "461":
                        accountingRejection.AccountingRejectionType = AccountingRejectionTypeDataRow.DAN(sadResponse.PersistenceManager);
                        accountingRejection.DefermentNumber = docSegement.Deferment.Number;
                        accountingRejection.DefermentPrefix = docSegement.Deferment.Prefix;
                        break;
                    
                }
            }
        }

        /// <summary>
        /// Only "960" documents contribute. Each one passes its trader's own reference to a
        /// traderReference element with a value field.
        /// </summary>
        internal static void HandleDocSegments(XContainer reportHeader, CusresReportMessage message)
        {
            foreach (var docSegement in message.Documents)
            {
                switch (docSegement.Qualifier)
                {
                    case "960":
                        XmlPopulator.PopulateElement(reportHeader, "traderReference", "value", docSegement.TraderOwnReference);
                        break;
                }
                
            }
        }

        /// <summary>
        /// Writes nothing when the message has no DocReference.
        /// </summary>
        internal static void HandleDocSegments(XElement header, CusresMessage message)
        {
            if (message.DocReference != null)
            {
                XmlPopulator.PopulateElement(header, "traderReference", "value", message.DocReference.TraderOwnReference);
            }
        }

    }
}
