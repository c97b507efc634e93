/*
 * Forwards calls to the translator factory: a file stream goes to the translator chosen by name,
 * and the list of registered names comes from the same factory.
 */
using System.Collections.Generic;
using System.IO;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.ExternalRemovalData.Translators.ExternalRemovalTranslatorFactory.Interfaces;

namespace CYRETIX.Sequoia.ExternalRemovalData.Translators.ExternalRemovalTranslatorFactory
{
	public class ExternalRemovalTranslatorProvider : IExternalRemovalTranslatorProvider
	{
		private readonly IExternalRemovalTranslatorFactory m_TranslatorFactory;

		public ExternalRemovalTranslatorProvider(IExternalRemovalTranslatorFactory translatorFactory)
		{
			m_TranslatorFactory = translatorFactory;
		}

		public IExternalRemovalHeader GetExternalRemovalData(string translatorName, Stream fileStream)
		{
			// The factory returns null for an unknown name and Translate is called on that result
			// directly, so the name should be one of those from GetRegisteredTranslators.
			return m_TranslatorFactory.GetTranslator(translatorName)
				.Translate(fileStream);
		}

	    public IList<string> GetRegisteredTranslators()
	    {
	        return m_TranslatorFactory.GetTranslatorNames();
	    }
	}
}
