/*
 * Maps message sub-type codes to response creator objects. The constructor fills a dictionary
 * once, with one creator instance per code. GetCreator cuts the incoming sub type down to a code,
 * looks it up, and returns the stored instance. If no entry matches, it logs a warning and throws.
 * The same creator objects are returned on every call, so all callers of one factory share them.
 */
namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc
{
    using System;
using System.Collections.Generic;
using System.Reflection;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator;

    using Cusdec029Creator = CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator.Cusdec029MessageCreator;
    using Cusdec043Creator = CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator.Cusdec043MessageCreator;
    using Cusdec045Creator = CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator.Cusdec045MessageCreator;
    using Cusdec051Creator = CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator.Cusdec051MessageCreator;
    using Cusdec055Creator = CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator.Cusdec055MessageCreator;
    using Cusres008Creator = CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator.Cusres008MessageCreator;
    using Cusres016Creator = CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator.Cusres016MessageCreator;
    using Cusres025Creator = CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator.Cusres025MessageCreator;
    using Cusres028Creator = CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator.Cusres028MessageCreator;
    using Cusres058Creator = CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator.Cusres058MessageCreator;
    using Cusres060Creator = CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator.Cusres060MessageCreator;
    using Cusres928Creator = CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator.Cusres928MessageCreator;

    /// <summary>
    /// creator factory
    /// </summary>
    public class NctsCtcEdiResponseCreatorFactory : INctsCtcEdiResponseCreatorFactory
    {
        /// <summary>
        /// One logger is shared by every instance. It is named after the declaring type, which is
        /// found through reflection.
        /// </summary>
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Keyed by sub-type code. It is filled only in the constructor and only read afterwards.
        /// </summary>
        private readonly Dictionary<string, INctsCtcEdiResponseCreator> m_PopulatorDictionary =
            new Dictionary<string, INctsCtcEdiResponseCreator>();

        /// <summary>
        /// constructor
        /// </summary>
        public NctsCtcEdiResponseCreatorFactory()
        {
            // Dictionary.Add throws ArgumentException on a duplicate key, so every MessageSubTypes
            // constant used here must have a distinct value.
            m_PopulatorDictionary.Add(MessageSubTypes.Cusres928Message, new Cusres928Creator());
            m_PopulatorDictionary.Add(MessageSubTypes.Cusres028Message, new Cusres028Creator());
            m_PopulatorDictionary.Add(MessageSubTypes.Cusres016Message, new Cusres016Creator());
            m_PopulatorDictionary.Add(MessageSubTypes.Cusres060Message, new Cusres060Creator());
            // The Cusres045 and Cusres055 keys are paired with the Cusdec045 and Cusdec055
            // creators; GetCreator returns exactly these pairings.
            m_PopulatorDictionary.Add(MessageSubTypes.Cusres045Message, new Cusdec045Creator());
            m_PopulatorDictionary.Add(MessageSubTypes.Cusres055Message, new Cusdec055Creator());
            m_PopulatorDictionary.Add(MessageSubTypes.Cusdec029Message, new Cusdec029Creator());
            // This type has no alias above; it resolves through the Creator namespace import.
            m_PopulatorDictionary.Add(MessageSubTypes.Cusres009Message, new Cusres009MessageCreator());
            m_PopulatorDictionary.Add(MessageSubTypes.Cusdec051Message, new Cusdec051Creator());
            m_PopulatorDictionary.Add(MessageSubTypes.Cusres025Message, new Cusres025Creator());
            m_PopulatorDictionary.Add(MessageSubTypes.Cusres008Message, new Cusres008Creator());
            m_PopulatorDictionary.Add(MessageSubTypes.Cusdec043Message, new Cusdec043Creator());
            m_PopulatorDictionary.Add(MessageSubTypes.Cusres058Message, new Cusres058Creator());
        }
        
        /// <summary>
        /// returns a creator
        /// </summary>
        /// <param name="messageSubType">message sub type</param>
        /// <returns></returns>
        public INctsCtcEdiResponseCreator GetCreator(string messageSubType)
        {
            string key = null;
            // A null sub type throws NullReferenceException here. Longer values keep the three
            // characters that start at index 2; for example, "AB123C" gives "123". A 4-character
            // value makes Substring throw ArgumentOutOfRangeException, because index 2 plus length
            // 3 runs past its end.
            if (messageSubType.Length > 3)
            {
                key = messageSubType.Substring(2, 3);
            }
            else
            {
                // Values of three characters or fewer are used as the key unchanged.
                key = messageSubType;
            }
          

            INctsCtcEdiResponseCreator messagePopulator;
            // TryGetValue avoids a KeyNotFoundException, so a miss falls through to the warning
            // and the throw below.
            if (m_PopulatorDictionary.TryGetValue(key, out messagePopulator))
            {
                return messagePopulator;
            }

            // Both the log entry and the exception report the original sub type, not the shortened
            // key that was looked up.
            Logger.Warn(string.Format("Unable to resolve an NctsCtcEdiResponsePopulator from message sub type: {0}", messageSubType));
            throw new InvalidOperationException(string.Format("Unable to resolve an NctsCtcEdiResponsePopulator from message sub type: {0}", messageSubType));
        }
    }
}
