/*
 * Fills NCTS declarations from a CUSDEC type 029 message and saves each one. The Message setter
 * accepts only a non-null Cusdec029Message, and Translate handles every NctsDeclaration in the
 * objects passed, skipping anything else. Population hands the header segments to their segment
 * translators first, then the repeatable CST items, then details taken from the whole message.
 * After that it calls BeforeSave on the header and on each item, and saves through the
 * declaration's persistence manager, retrying when the failure message mentions a deadlock.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using FensaFen.Common;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class Cusdec96BType029MessageTranslator : IMessageTranslator
    {
        /// <summary>
        /// One logger is shared by all instances, for the deadlock retry warnings and the final
        /// error.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(Cusdec96BType029MessageTranslator));
        /// <summary>
        /// Set only through the Message setter; Message must be assigned before Translate, because
        /// population reads this field without a check.
        /// </summary>
        private Cusdec029Message m_CusdecMessage;

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public IEdiMessage Message
        {
            get { return m_CusdecMessage; }
            set
            {
                // Unlike a plain `as` cast, the setter rejects null and wrong message types at
                // assignment time.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                if (!(value is Cusdec029Message))
                {
                    throw new ArgumentException(string.Format(EdiMessageResources.UnsupportedMessageType, value.GetType(), typeof (Cusdec029Message)));
                }

                m_CusdecMessage = (value as Cusdec029Message);
            }
        }

        /// <summary>
        /// Translates the specified gateway.
        /// </summary>
        /// <param name="gateway">The gateway.</param>
        /// <param name="objectsToPopulate">The objects to populate.</param>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            // A null array is rejected, but null entries inside it are skipped because `is` is
            // false for null.
            if (objectsToPopulate == null)
            {
                throw new ArgumentNullException("objectsToPopulate");
            }

            // Each declaration found is populated and saved on its own, so an exception on a later
            // one leaves the earlier saves in place.
            foreach (var objectToPopulate in objectsToPopulate)
            {
                if (objectToPopulate is NctsDeclaration)
                {
                    PopulateNctsDeclaration(objectToPopulate as NctsDeclaration);
                }
            }
        }

        /// <summary>
        /// Populates the ncts declaration.
        /// </summary>
        /// <param name="nctsDeclaration">The ncts declaration.</param>
        private void PopulateNctsDeclaration(NctsDeclaration nctsDeclaration)
        {
            // Message Header
            BgmSegmentTranslator.TranslateDeclarationDetails(nctsDeclaration, m_CusdecMessage.BeginningOfMessage);
            LocSegmentTranslator.TranslateLocationDetails(nctsDeclaration, m_CusdecMessage.Places);
            TdtSegmentTranslator.TranslateTransportDetails(nctsDeclaration, m_CusdecMessage.TransportDetails);
            GisSegmentTranslator.TranslateIndicatorDetails(nctsDeclaration, m_CusdecMessage.GeneralIndicators);
            DtmSegmentTranslator.TranslateDateDetails(nctsDeclaration, m_CusdecMessage.Dates);
            FiiSegmentTranslator.TranslateCommercialReferenceNumber(nctsDeclaration, m_CusdecMessage.FinancialInstitutionInformation);
            NadSegmentTranslator.TranslatePartyDetails(nctsDeclaration, m_CusdecMessage.Parties);
            MeaSegmentTranslator.TranslateGrossMass(nctsDeclaration, m_CusdecMessage.TotalGrossMass);
            SelSegmentTranslator.TranslateSealSegments(nctsDeclaration, m_CusdecMessage.Seals);
            FtxSegmentTranslator.TranslateFreeTextDetails(nctsDeclaration, m_CusdecMessage.FreeText);
            RffSegmentTranslator.TranslateReferences(nctsDeclaration, m_CusdecMessage.References);
            EqdSegmentTranslator.TranslateInteraries(nctsDeclaration, m_CusdecMessage.EquipmentDetails);


            // Repeatable Items
            CstSegmentTranslator.HandleCstSegments(nctsDeclaration, m_CusdecMessage.Items);

            // Populated from the whole message
            UnbSegmentTranslator.TranslateIntoTransitDate(nctsDeclaration, m_CusdecMessage);

            // BeforeSave runs only after every segment translator has finished, so it sees the
            // fully populated header; it is then called once for each item.
            nctsDeclaration.NctsDeclarationHeader.BeforeSave();
            foreach (var item in nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems)
            {
                item.BeforeSave();
            }

            // Counts deadlock retries: at most 3, so SaveChanges is attempted up to 4 times with a
            // one-second pause before each retry.
            int i = 0;
            while (true)
            {
                try
                {
                    nctsDeclaration.PersistenceManager.SaveChanges();
                }
                catch (Exception e)
                {
                    // Deadlocks are recognised only by the case-sensitive text "deadlock" in the
                    // top-level exception message. Trace: four deadlocks in a row raise i to 1, 2,
                    // 3, and on the fourth failure `i < 3` is false, so the exception is logged
                    // and rethrown.
                    if (e.Message.Contains("deadlock") && i < 3)
                    {
                        i++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", i);
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    
                    Logger.Error("Throwing the exception", e);
                    // A bare throw keeps the original stack trace for the caller.
                    throw;
                }

                // Reached only after SaveChanges succeeds, ending the retry loop.
                break;
            }
        }
    }
}
