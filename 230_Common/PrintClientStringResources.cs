namespace CYRETIX.Sequoia.Common.Resources
{
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Resources;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [CompilerGenerated()]
    [DebuggerNonUserCode()]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class PrintClientStringResources
    {
        static ResourceManager resourceMan;

        static System.Globalization.CultureInfo resourceCulture;

        internal PrintClientStringResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    ResourceManager temp = new ResourceManager("CYRETIX.Sequoia.Common.Resources.PrintClientStringResources", typeof(PrintClientStringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ConfirmRemovalOfPrinter
        {
            get
            {
                return ResourceManager.GetString("ConfirmRemovalOfPrinter", resourceCulture);
            }
        }

        internal static string ConfirmRemovalOfPrinterTitle
        {
            get
            {
                return ResourceManager.GetString("ConfirmRemovalOfPrinterTitle", resourceCulture);
            }
        }

        internal static string ConfirmRemovalOfReportTitle
        {
            get
            {
                return ResourceManager.GetString("ConfirmRemovalOfReportTitle", resourceCulture);
            }
        }

        internal static string ConfirmRemovalOfReportToRoleMapping
        {
            get
            {
                return ResourceManager.GetString("ConfirmRemovalOfReportToRoleMapping", resourceCulture);
            }
        }

        internal static string ConfirmSaveChangesToPrinters
        {
            get
            {
                return ResourceManager.GetString("ConfirmSaveChangesToPrinters", resourceCulture);
            }
        }

        internal static string ConfirmSaveChangeTitle
        {
            get
            {
                return ResourceManager.GetString("ConfirmSaveChangeTitle", resourceCulture);
            }
        }

        internal static string DeleteForThisRoleNotAllowed
        {
            get
            {
                return ResourceManager.GetString("DeleteForThisRoleNotAllowed", resourceCulture);
            }
        }

        internal static string EditingPrinterTitle
        {
            get
            {
                return ResourceManager.GetString("EditingPrinterTitle", resourceCulture);
            }
        }

        internal static string NoPrintJobDate
        {
            get
            {
                return ResourceManager.GetString("NoPrintJobDate", resourceCulture);
            }
        }

        internal static string PrintClientTitle
        {
            get
            {
                return ResourceManager.GetString("PrintClientTitle", resourceCulture);
            }
        }

        internal static string PrinterAlreadyConfigured
        {
            get
            {
                return ResourceManager.GetString("PrinterAlreadyConfigured", resourceCulture);
            }
        }

        internal static string PrinterIdle
        {
            get
            {
                return ResourceManager.GetString("PrinterIdle", resourceCulture);
            }
        }

        internal static string PrinterMappingAlreadyExists
        {
            get
            {
                return ResourceManager.GetString("PrinterMappingAlreadyExists", resourceCulture);
            }
        }

        internal static string PrinterPrinting
        {
            get
            {
                return ResourceManager.GetString("PrinterPrinting", resourceCulture);
            }
        }

        internal static string ViewPrintQueueTitle
        {
            get
            {
                return ResourceManager.GetString("ViewPrintQueueTitle", resourceCulture);
            }
        }
    }
}
