/*
 * Binds a CUSCAR FRX message to an agent inventory. Translate checks the stored message type,
 * checks that the gateway is not null and checks that the first object is a valid AgentInventory,
 * and makes no other change.
 */
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class CuscarFrxMessageTranslator : IMessageTranslator
    {
        private CuscarFrxMessage m_Message;

        public IEdiMessage Message
        {
            get { return m_Message; }
            // Any other message type is stored as null here, so a mismatch only surfaces at
            // Translate's message-type guard.
            set { m_Message = value as CuscarFrxMessage; }
        }
        
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            Guard.Check.CorrectMessageType<CuscarFrxMessage>(m_Message);

            Guard.Check.ArgumentNotNullString(gateway, "gateway");
            // An empty object array makes this index throw before the check runs.
            Guard.Check.ArgumentIsValidBusinessObject(objectsToPopulate[0] as AgentInventory, "objectToPopulate");
        }
    }
}
