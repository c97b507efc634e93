/*
 * Maps translator names to translator instances resolved from the Unity container, so callers can
 * pick a translator by name. The name table is filled lazily: both public methods check whether it
 * is empty and, if so, resolve every IExternalRemovalTranslator from the container and key each
 * one by its TranslatorName. Both methods read that same dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.ExternalRemovalData.Translators.ExternalRemovalTranslatorFactory.Interfaces;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.ExternalRemovalData.Translators.ExternalRemovalTranslatorFactory
{
	public class ExternalRemovalTranslatorFactory : IExternalRemovalTranslatorFactory
	{
		private readonly IUnityContainer m_UnityContainer;
	    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Keyed with the default string comparer, which is ordinal and case-sensitive, so "sdf"
		/// does not find "SDF".
		/// </summary>
		private readonly IDictionary<string, IExternalRemovalTranslator> 
			m_Translators = new Dictionary<string, IExternalRemovalTranslator>();

		public ExternalRemovalTranslatorFactory(IUnityContainer unityContainer)
		{
			m_UnityContainer = unityContainer;
		}

        public IExternalRemovalTranslator GetTranslator(string translatorName)
		{
		    // Resolution is triggered only by an empty table, so if the container yields no
		    // translators it runs again on every call.
		    if (!m_Translators.Any())
		    {
		        PopulateTranslators();
		    }
		    
            // Return Resolved Translator from Container
            if (m_Translators.ContainsKey(translatorName))
			{
				return m_Translators[translatorName];
			}

            // Not resolved return null

            Logger.Debug(x=>x.Message(string.Format("Unable to resolve translator with name {0}", translatorName)));
            // Callers get null for an unknown name, not an exception.
            return null;
		}

	    public IList<string> GetTranslatorNames()
	    {
	        if (!m_Translators.Any())
	        {
	            PopulateTranslators();
	        }

	        return m_Translators.Select(x => x.Key).ToList();
	    }

        #region Helpers

	    private void PopulateTranslators()
	    {
            foreach (IExternalRemovalTranslator translator in m_UnityContainer.ResolveAll<IExternalRemovalTranslator>())
            {
                // Add throws ArgumentException when two resolved translators report the same
                // TranslatorName.
                m_Translators.Add(translator.TranslatorName, translator);
            }
        }

	    #endregion
	}
}
