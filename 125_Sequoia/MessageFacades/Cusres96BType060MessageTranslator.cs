/*
 * Copies the DTM date details of a CUSRES 96B type 060 message onto the NCTS declaration passed
 * first to Translate, using DtmSegmentTranslator, and then saves it.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Translators.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class Cusres96BType060MessageTranslator : IMessageTranslator
    {
        public IEdiMessage Message { get; set; }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            // Message is a plain auto-property, so its type is checked here before the cast below.
            Guard.Check.CorrectMessageType<Cusres96BMessage>(Message);

            var cusresMessage = (Cusres96BMessage)Message;

            if (cusresMessage.MessageSubType != "060")
                throw new InvalidOperationException(string.Format(Resources.Cusres96BMessageTranslatorXDoesNotHandleMessageTypeY, GetType().FullName, cusresMessage.MessageSubType));

            // This null check comes after the type and subtype checks, so a wrong message is
            // reported first; an empty array still throws at the index below.
            if(objectsToPopulate == null)
                throw new ArgumentNullException("objectsToPopulate");

            var nctsDeclaration = objectsToPopulate[0] as NctsDeclaration;

            Guard.Check.ValidBusinessObject<NctsDeclaration>(nctsDeclaration);

            DtmSegmentTranslator.TranslateDateDetails(nctsDeclaration, cusresMessage.DateTimeDetails);
            nctsDeclaration.PersistenceManager.SaveChanges();
        }
    }
}
