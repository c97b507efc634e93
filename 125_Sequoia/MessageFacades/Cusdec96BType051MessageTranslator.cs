/*
 * Fills and saves an NctsDeclaration from a parsed CUSDEC message of the 96B directory, subtype
 * 051. Message is a plain property, so its type is only checked when Translate runs. Translate
 * takes the first object passed and runs it through a fixed sequence of segment translators. It
 * then calls BeforeSave on the header and each item, and commits through the declaration's
 * persistence manager.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class Cusdec96BType051MessageTranslator : IMessageTranslator
    {
        #region IMessageTranslator Members
        public IEdiMessage Message
        {
            get; set;
        }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            // The message type is checked here rather than in the setter, so a wrong message type
            // is caught before any object is touched.
            Guard.Check.CorrectMessageType<Cusdec051Message>(Message);
            // An empty array does nothing. Only element 0 is read, and any further objects are
            // ignored.
            if (objectsToPopulate.Length == 0)
            {
                return;
            }

            var translatorMessage = (Cusdec051Message)Message;
            var nctsDeclaration = objectsToPopulate[0] as NctsDeclaration;
            // The as-cast yields null when element 0 is not an NctsDeclaration; the guard checks
            // the result before any translator uses it.
            Guard.Check.ValidBusinessObject<NctsDeclaration>(nctsDeclaration);

            LocSegmentTranslator.TranslateLocationDetails(nctsDeclaration, translatorMessage.Places);
            TdtSegmentTranslator.TranslateTransportDetails(nctsDeclaration, translatorMessage.TransportDetails);
            DtmSegmentTranslator.TranslateDateDetails(nctsDeclaration, translatorMessage.Dates);
            GisSegmentTranslator.TranslateIndicatorDetails(nctsDeclaration, translatorMessage.GeneralIndicators);
            FiiSegmentTranslator.TranslateCommercialReferenceNumber(nctsDeclaration, translatorMessage.FinancialInstitutionInformation);
            MeaSegmentTranslator.TranslateGrossMass(nctsDeclaration, translatorMessage.TotalGrossMass);
            NadSegmentTranslator.TranslatePartyDetails(nctsDeclaration, translatorMessage.Parties);
            SelSegmentTranslator.TranslateSealSegments(nctsDeclaration, translatorMessage.Seals);
            RffSegmentTranslator.TranslateReferences(nctsDeclaration, translatorMessage.References);
            FtxSegmentTranslator.TranslateFreeTextDetails(nctsDeclaration, translatorMessage.FreeText);
            EqdSegmentTranslator.TranslateInteraries(nctsDeclaration, translatorMessage.EquipmentDetails);
            CstSegmentTranslator.HandleCstSegments(nctsDeclaration, translatorMessage.Items);

            // These hooks run only after all segments are applied, header first, and before
            // SaveChanges, so the saved data includes their effects.
            nctsDeclaration.NctsDeclarationHeader.BeforeSave();
            foreach (var declarationItem in nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems)
            {
                declarationItem.BeforeSave();
            }

            nctsDeclaration.PersistenceManager.SaveChanges();
        }
        #endregion
    }
}
