/*
 * Checks that reading a Unity worksheet-provider config file fills in translators already in the
 * list and appends those found only in the file. The test writes a small config to a temp file,
 * where each register entry reaches its class and assembly through a type alias. It runs the
 * reader over a list that already holds one translator, then deletes the file before asserting.
 */
using System.Collections.Generic;
using System.IO;
using CYRETIX.Sequoia.Worksheet.Mmc;
using CYRETIX.Sequoia.Worksheet.Mmc.DataModel;
using Xunit;

namespace Backend.Tests.WorksheetMmc
{
    public class WorksheetProviderConfigFileReaderTests
    {
        [Fact]
        public void The_registered_translators_get_their_assembly_and_class_and_those_only_in_the_file_are_added()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file,
                "<unityWorksheetProviders><typeAliases>" +
                "<typeAlias alias=\"Excel$Translator\" type=\"Acme.Translators.ExcelTranslator, Acme.Translators\" />" +
                "<typeAlias alias=\"Csv$Translator\" type=\"Acme.Csv.CsvTranslator, Acme.Csv\" />" +
                "</typeAliases><containers><container name=\"OneContainerToRuleThemAll\">" +
                "<register name=\"Excel\" type=\"CYRETIX.Sequoia.Worksheet.Translators.Interface.IWorksheetTranslatorProvider, CYRETIX.Sequoia.Worksheet.Translators\" mapTo=\"Excel$Translator\" />" +
                "<register name=\"Csv\" type=\"CYRETIX.Sequoia.Worksheet.Translators.Interface.IWorksheetTranslatorProvider, CYRETIX.Sequoia.Worksheet.Translators\" mapTo=\"Csv$Translator\" />" +
                "</container></containers></unityWorksheetProviders>");
            // This name differs from the register name Excel in case and by a trailing space, yet
            // the test expects it to be matched rather than added again.
            var translators = new List<Translator> { new Translator { TranslatorName = "excel " } };

            new WorksheetProviderConfigFileReader().ReadExistingTranslatorsFromFile(file, translators);
            File.Delete(file);

            Assert.Equal(2, translators.Count);
            Assert.Equal("Acme.Translators.ExcelTranslator", translators[0].TranslatorClassName);
            // The file name is the assembly part of the aliased type, after the comma, with .dll
            // appended.
            Assert.Equal("Acme.Translators.dll", translators[0].TranslatorFileName);
            // Csv had no entry in the list, so it is appended after the existing one.
            Assert.Equal("Csv", translators[1].TranslatorName);
            Assert.Equal("Acme.Csv.CsvTranslator", translators[1].TranslatorClassName);
        }
    }
}
