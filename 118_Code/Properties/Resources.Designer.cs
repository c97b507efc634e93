// Written for 118: the strings its files read from Properties.Resources (no resource file of the first commit holds them),
// in the form of a generated resource class; the texts are Properties/Resources.resx.
namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce.Properties {
    using System.Globalization;
    using System.Resources;

    internal class Resources {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("CYRETIX.Sequoia.DataProviders.Quanebex.DevForce.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string CustomsStatusPreventsSplitsDeletionErrorMessage {
            get { return ResourceManager.GetString("CustomsStatusPreventsSplitsDeletionErrorMessage", Culture); }
        }

        internal static string ErtsInventoryHasNoSplitsErrorMessage {
            get { return ResourceManager.GetString("ErtsInventoryHasNoSplitsErrorMessage", Culture); }
        }

        internal static string FailedToUpdateSplitXBecauseYErrorMessage {
            get { return ResourceManager.GetString("FailedToUpdateSplitXBecauseYErrorMessage", Culture); }
        }

        internal static string MissingExpectedSplitReferenceNumberErrorMessage {
            get { return ResourceManager.GetString("MissingExpectedSplitReferenceNumberErrorMessage", Culture); }
        }

        internal static string NoMatchingErtsInventoryErrorMessage {
            get { return ResourceManager.GetString("NoMatchingErtsInventoryErrorMessage", Culture); }
        }

        internal static string QuanebexRecordHasValidationErrorsMessage {
            get { return ResourceManager.GetString("QuanebexRecordHasValidationErrorsMessage", Culture); }
        }

        internal static string QuanebexStoredProcedureXFailedToReturnDataErrorMessage {
            get { return ResourceManager.GetString("QuanebexStoredProcedureXFailedToReturnDataErrorMessage", Culture); }
        }

        internal static string SplitReferenceNumberMismatchErrorMessage {
            get { return ResourceManager.GetString("SplitReferenceNumberMismatchErrorMessage", Culture); }
        }

        internal static string UnableToDeleteSplitXBecauseYErrorMessage {
            get { return ResourceManager.GetString("UnableToDeleteSplitXBecauseYErrorMessage", Culture); }
        }
    }
}
