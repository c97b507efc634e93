namespace CYRETIX.Sequoia.CdsWorksheetService.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CYRETIX.Sequoia.CdsWorksheetService.Properties.Resources", typeof(CYRETIX.Sequoia.CdsWorksheetService.Properties.Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ExcelCdsWorksheetTranslatorInvalidFileExtension
        {
            get
            {
                return ResourceManager.GetString("ExcelCdsWorksheetTranslatorInvalidFileExtension", resourceCulture);
            }
        }

        internal static string ExcelCdsWorksheetTranslatorMissingFileExtension
        {
            get
            {
                return ResourceManager.GetString("ExcelCdsWorksheetTranslatorMissingFileExtension", resourceCulture);
            }
        }

        internal static string ExcelCdsWorksheetTranslatorMissingHeaderWorksheet
        {
            get
            {
                return ResourceManager.GetString("ExcelCdsWorksheetTranslatorMissingHeaderWorksheet", resourceCulture);
            }
        }

        internal static string ExcelCdsWorksheetTranslatorMissingRowsWorksheet
        {
            get
            {
                return ResourceManager.GetString("ExcelCdsWorksheetTranslatorMissingRowsWorksheet", resourceCulture);
            }
        }
    }
}
