using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Genral;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class GenralMessageTranslator : IMessageTranslator
    {
        #region Properties (1) 

        private GenralMessage m_Message;
        public IEdiMessage Message
        {
            get { return m_Message; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");

                if (!(value is GenralMessage))
                {
                    throw new ArgumentException(string.Format(EdiMessageResources.UnsupportedMessageType,
                        value.GetType(), typeof(GenralMessage)));
                }

                m_Message = value as GenralMessage;
            }
        }

        #endregion Properties 

        #region Methods (2)

        /// <summary>
        /// Populates each TextMessage passed with the received GENRAL: its text, and the text message users
        /// of the sender's and the recipient's badges (the user whose code and port make up the badge code,
        /// as PopulateNewGenralFromTextMessageActivity joins them; a new user when the badge has none yet).
        /// </summary>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            Guard.Check.CorrectMessageType<GenralMessage>(m_Message);

            foreach (var textMessage in objectsToPopulate.OfType<TextMessage>())
            {
                textMessage.Message = m_Message.MessageText;
                textMessage.Sender = GetTextMessageUser(textMessage, GetBadge(gateway, m_Message.SenderAddress));
                textMessage.Recipient = GetTextMessageUser(textMessage, GetBadge(gateway, m_Message.RecipientAddress));
            }
        }

        private static TextMessageUser GetTextMessageUser(TextMessage textMessage, string badge)
        {
            var manager = textMessage.PersistenceManager;
            var user = manager.GetEntities<TextMessageUser>(TextMessageUserQueries.GetAllTextMessageUsers())
                .FirstOrDefault(x => string.Concat(x.Code, x.Port) == badge || string.Concat(x.Port, x.Code) == badge);
            if (user == null)
            {
                user = BusinessObjectFunctions.Create<TextMessageUser>(manager);
                user.Code = badge;
            }
            return user;
        }

        /// <summary>
        /// Get badgecode from address
        /// NAD+CA+CUKAIR98:160:ZZZ'
        /// </summary>
        private string GetBadge(string gateway, string address)
        {
            var badgeCodeLookupImpl = new CodeLookupImpl();
            if(address.StartsWith(MessageFacadeConstants.CcsukPimaAddressStart))
                return badgeCodeLookupImpl.LookupBadgeCode(gateway, address, 
                    CodeType.NctsPimaAddress, m_Message.MessageType);
            if (address.StartsWith(MessageFacadeConstants.CcsukDepPimaAddressStart))
                return badgeCodeLookupImpl.LookupBadgeCode(gateway, address, 
                    CodeType.NctsDepartureAddress, m_Message.MessageType);
            return badgeCodeLookupImpl.LookupBadgeCode(gateway, address, 
                CodeType.NctsMitraAddress, m_Message.MessageType);
        }

        #endregion Private Methods
    }
}
