/*
 * Turns a JSON NCTS CTC response into an IEdiMessage: the content is deserialized, its message
 * name picks a creator from the factory built in the constructor, and that creator builds the
 * result.
 */
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc
{
    public class NctsCtcMessageProvider : INctsCtcMessageProvider
    {
        /// <summary>
        /// One logger shared by all instances, named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly INctsCtcEdiResponseCreatorFactory m_CtcEdiResponseCreatorFactory;

        public NctsCtcMessageProvider()
        {
            m_CtcEdiResponseCreatorFactory = new NctsCtcEdiResponseCreatorFactory();
        }

        public IEdiMessage CreateMessageFromContent(string messageContent)
        {
            Logger.Debug(x=>x.Message("Received request to create IEdi message from NCTS CTC notification response."));

            // Malformed JSON throws here, before any creator is looked up.
            var nctsCtcResponseMessage = JsonConvert.DeserializeObject<NctsCtcResponseMessage>(messageContent);

            Logger.Debug(x=>x.Message("Resolving INctsCtcEdiResponsePopulator for newly created 96B IEdi message."));

            // The message name carried inside the content, not the caller, decides which creator
            // is used.
            var creator = m_CtcEdiResponseCreatorFactory.GetCreator(nctsCtcResponseMessage.Message.MessageName);

            Logger.Debug(x=>x.Message("Calling on populator to populate IEdi 96B message from from NCTS CTC {0} message.", nctsCtcResponseMessage.Message.MessageName));

            // Creation is handed entirely to the chosen creator.
            return creator.Create(nctsCtcResponseMessage);
        }
    }
}
