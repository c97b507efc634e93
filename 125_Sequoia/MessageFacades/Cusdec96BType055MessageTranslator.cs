/*
 * Copies the RFF references of a CUSDEC 055 message onto the NCTS declaration passed first to
 * Translate, then saves it. The Message property accepts any IEdiMessage, so the type is checked
 * only when Translate runs.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class Cusdec96BType055MessageTranslator : IMessageTranslator
    {
        public IEdiMessage Message { get; set; }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            Guard.Check.CorrectMessageType<Cusdec055Message>(Message);

            // An empty object list is a no-op, so nothing is read or saved.
            if (objectsToPopulate.Length <= 0)
            {
                return;
            }

            var cusdecMessage = (Cusdec055Message)Message;
            var nctsDeclaration = objectsToPopulate[0] as NctsDeclaration;
            Guard.Check.ValidBusinessObject<NctsDeclaration>(nctsDeclaration);

            // References are translated before SaveChanges so that the save includes them.
            RffSegmentTranslator.TranslateReferences(nctsDeclaration, cusdecMessage.References);
            nctsDeclaration.PersistenceManager.SaveChanges();
        }
    }
}
