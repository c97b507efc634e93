// Written for the build: reads the translators registered in WorksheetProviders.unity.cfg (no file of the first commit
// holds it), the file WorksheetRegistrationPresenter.UpdateConfiguration writes: a typeAlias "<name>$Translator" giving
// "<class>, <assembly>" and a register element per translator name mapped to that alias.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common;
using log4net;
using TranslatorPoco = CYRETIX.Sequoia.Worksheet.Mmc.DataModel.Translator;

namespace CYRETIX.Sequoia.Worksheet.Mmc
{
    /// <summary>
    /// Fills the caller's translator list in place from the XML registration file and returns
    /// nothing, so a missing file or section leaves the list exactly as it was.
    /// </summary>
    public class WorksheetProviderConfigFileReader
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Uses WorksheetProviders.unity.cfg passed through PathHelper.ResolvePath as the file,
        /// then works as the overload below.
        /// </summary>
        public void ReadExistingTranslatorsFromFile(IList<TranslatorPoco> translators)
        {
            ReadExistingTranslatorsFromFile(PathHelper.ResolvePath(@".\WorksheetProviders.unity.cfg"), translators);
        }

        /// <summary>Gives the known translators their assembly and class from the file, and adds the ones only the file names.</summary>
        public void ReadExistingTranslatorsFromFile(string configurationFile, IList<TranslatorPoco> translators)
        {
            // A missing file is only logged as a warning, and the list is left unchanged.
            if (!File.Exists(configurationFile))
            {
                Logger.WarnFormat("Could not find the configuration file at:[{0}]", configurationFile);
                return;
            }

            // Only the first unityWorksheetProviders element, found at any depth, is read; without
            // one the method returns silently.
            XElement root = XDocument.Load(configurationFile).Descendants("unityWorksheetProviders").FirstOrDefault();
            if (root == null)
            {
                return;
            }

            // Maps each alias to its type string. Aliases lacking either attribute are dropped,
            // and when an alias repeats, the first one in document order wins.
            Dictionary<string, string> types = root.Descendants("typeAlias")
                .Where(alias => alias.Attribute("alias") != null && alias.Attribute("type") != null)
                .GroupBy(alias => alias.Attribute("alias").Value)
                .ToDictionary(group => group.Key, group => group.First().Attribute("type").Value);

            foreach (XElement register in root.Descendants("register"))
            {
                XAttribute name = register.Attribute("name");
                XAttribute mapTo = register.Attribute("mapTo");
                string type;
                // A register is skipped when it lacks a name or mapTo, or when mapTo names no
                // known alias.
                if (name == null || mapTo == null || !types.TryGetValue(mapTo.Value, out type))
                {
                    continue;
                }

                // Splits "<class>, <assembly>" at commas, so "Tools.CsvTranslator, Tools" gives
                // class "Tools.CsvTranslator" and file "Tools.dll". A type with no comma gives an
                // empty file name, and parts after the second are ignored.
                string[] typeParts = type.Split(',');
                string className = typeParts[0].Trim();
                string fileName = typeParts.Length > 1 ? typeParts[1].Trim() + ".dll" : string.Empty;

                // Names match after trimming and ignoring case, with a null TranslatorName treated
                // as empty, so " csv " matches "CSV". When two registers share a name, the second
                // finds the translator the first one added or updated and overwrites its class and
                // file.
                TranslatorPoco translator = translators.FirstOrDefault(t => string.Equals((t.TranslatorName ?? string.Empty).Trim(), name.Value.Trim(), StringComparison.OrdinalIgnoreCase));
                if (translator == null)
                {
                    Logger.DebugFormat("Translator [{0}] is registered in the configuration file only", name.Value);
                    // A translator known only from the file gets a new id from GuidComb.NewComb
                    // and its registered name as both name and description.
                    translator = new TranslatorPoco { WorksheetTranslatorID = GuidComb.NewComb(), TranslatorName = name.Value, Description = name.Value };
                    translators.Add(translator);
                }
                translator.TranslatorClassName = className;
                translator.TranslatorFileName = fileName;
            }
        }
    }
}
