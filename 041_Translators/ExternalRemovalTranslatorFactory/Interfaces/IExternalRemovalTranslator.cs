/*
 * Contract for one file format: a name to select it by and a method that turns a stream into a
 * removal header.
 */
using System.IO;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.ExternalRemovalData.Translators.ExternalRemovalTranslatorFactory.Interfaces
{
    public interface IExternalRemovalTranslator
    {
        string TranslatorName { get; set; }
        IExternalRemovalHeader Translate(Stream fileStream);
    }
}
