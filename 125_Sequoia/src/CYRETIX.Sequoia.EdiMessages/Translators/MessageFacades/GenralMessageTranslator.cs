/*
 * Holds a GENRAL message and maps an address to a badge code. The Message setter accepts only a
 * non-null GenralMessage. GetBadge picks a code type from the address prefix and passes the
 * gateway, address, code type and the message's type to CodeLookupImpl.
 */
using System;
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
        /// Get badgecode from address
        /// NAD+CA+CUKAIR98:160:ZZZ'
        /// </summary>
        private string GetBadge(string gateway, string address)
        {
            var badgeCodeLookupImpl = new CodeLookupImpl();
            // Prefixes are tested in order, so the first matching one wins. An address matching
            // neither prefix is looked up as an NctsMitraAddress.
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
