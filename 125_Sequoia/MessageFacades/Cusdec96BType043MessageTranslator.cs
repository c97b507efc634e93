/*
 * Fills an NctsDeclaration business object from a parsed CUSDEC message of the 96B directory,
 * subtype 043. The Message property must be set first: it accepts only a Cusdec043Message and
 * keeps it in a typed field that Translate later reads. Translate passes each declaration it is
 * given through a fixed sequence of segment translators, then calls BeforeSave on the header and
 * its items. It does not call SaveChanges, so committing is left to the caller.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class Cusdec96BType043MessageTranslator : IMessageTranslator
    {
        /// <summary>
        /// Typed copy of Message. It stays null until the setter succeeds, and Translate reads from
        /// it.
        /// </summary>
        private Cusdec043Message m_CusdecMessage;

        public IEdiMessage Message
        {
            get { return m_CusdecMessage; }
            // Rejects null with ArgumentNullException and any other IEdiMessage type with
            // ArgumentException, so the field can only hold a Cusdec043Message.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                if (!(value is Cusdec043Message))
                {
                    throw new ArgumentException(
                        string.Format(EdiMessageResources.UnsupportedMessageType, value.GetType(),
                                      typeof (Cusdec043Message)));
                }
                m_CusdecMessage = value as Cusdec043Message;
            }
        }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            if (objectsToPopulate == null)
            {
                throw new ArgumentNullException("objectsToPopulate");
            }
            // Objects that are not an NctsDeclaration are skipped silently. If the array holds
            // several declarations, each is filled from the same message.
            foreach (var sequoiaObject in objectsToPopulate)
            {
                if (sequoiaObject is NctsDeclaration)
                {
                    PopulateNctsDeclaration(sequoiaObject as NctsDeclaration);
                }
            }
        }

        private void PopulateNctsDeclaration(NctsDeclaration nctsDeclaration)
        {
            BgmSegmentTranslator.TranslateDeclarationDetails(nctsDeclaration, m_CusdecMessage.BeginningOfMessage);
            LocSegmentTranslator.TranslateLocationDetails(nctsDeclaration, m_CusdecMessage.Places);
            TdtSegmentTranslator.TranslateTransportDetails(nctsDeclaration, m_CusdecMessage.TransportDetails);
            GisSegmentTranslator.TranslateIndicatorDetails(nctsDeclaration, m_CusdecMessage.GeneralIndicators);
            DtmSegmentTranslator.TranslateDateDetails(nctsDeclaration, m_CusdecMessage.Dates);
            NadSegmentTranslator.TranslatePartyDetails(nctsDeclaration, m_CusdecMessage.Parties);
            MeaSegmentTranslator.TranslateGrossMass(nctsDeclaration, m_CusdecMessage.TotalGrossMass);
            SelSegmentTranslator.TranslateSealSegments(nctsDeclaration, m_CusdecMessage.Seals);
            CntSegmentTranslator.TranslateTotalNumberOfPackages(nctsDeclaration, m_CusdecMessage.Totals);
            CstSegmentTranslator.HandleCstSegments(nctsDeclaration, m_CusdecMessage.Items);
            // Runs after every segment translator so BeforeSave sees the header and items already
            // populated. The header is handled before its items.
            nctsDeclaration.NctsDeclarationHeader.BeforeSave();
            foreach (var declarationItem in nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems)
            {
                declarationItem.BeforeSave();
            }
        }
    }
}
