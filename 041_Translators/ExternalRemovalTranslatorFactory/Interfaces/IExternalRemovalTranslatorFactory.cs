/*
 * Looks up a translator by name and lists the names of all available translators.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.ExternalRemovalData.Translators.ExternalRemovalTranslatorFactory.Interfaces
{
    public interface IExternalRemovalTranslatorFactory
    {
        IExternalRemovalTranslator GetTranslator(string translatorName);
        IList<string> GetTranslatorNames();
    }
}
