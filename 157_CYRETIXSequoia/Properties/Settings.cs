// Written for the build: the settings PrintGenerationService reads (Properties.Settings), which no file of the first commit
// holds; the queue is the one the report engine (102) posts to (its reportGeneratorQueueName), read from the .exe.config.
namespace CYRETIX.Sequoia.Reporting.ReportGenerator.Properties {

    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("sequoiareportgeneratorqueue")]
        public string reportGeneratorQueueName {
            get {
                return ((string)(this["reportGeneratorQueueName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int numberOfReportsToProcess {
            get {
                return ((int)(this["numberOfReportsToProcess"]));
            }
        }
    }
}
