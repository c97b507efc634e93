/*
 * Entry point for callers: translates a file stream with the named translator and lists the
 * translator names that can be passed in.
 */
using System.Collections.Generic;
using System.IO;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.ExternalRemovalData.Translators.ExternalRemovalTranslatorFactory.Interfaces
{
    public interface IExternalRemovalTranslatorProvider
    {
        IExternalRemovalHeader GetExternalRemovalData(string translatorName, Stream fileStream);
        IList<string> GetRegisteredTranslators();
    }
}
