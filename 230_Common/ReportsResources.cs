namespace CYRETIX.Sequoia.Common.Resources
{
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Resources;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;

    [CompilerGenerated()]
    [DebuggerNonUserCode()]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class ReportsResources
    {
        static ResourceManager resourceMan;

        static System.Globalization.CultureInfo resourceCulture;

        internal ReportsResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    ResourceManager temp = new ResourceManager("CYRETIX.Sequoia.Common.Resources.ReportsResources", typeof(ReportsResources).Assembly);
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

        internal static string AgentInventoryNotToBeNull
        {
            get
            {
                return ResourceManager.GetString("AgentInventoryNotToBeNull", resourceCulture);
            }
        }

        internal static string C1ReportInvalidDeclarationType
        {
            get
            {
                return ResourceManager.GetString("C1ReportInvalidDeclarationType", resourceCulture);
            }
        }

        internal static string ElementNameXWithAttributeYForReportZMissingMessage
        {
            get
            {
                return ResourceManager.GetString("ElementNameXWithAttributeYForReportZMissingMessage", resourceCulture);
            }
        }

        internal static string ErtsInventoryCannotBeNull
        {
            get
            {
                return ResourceManager.GetString("ErtsInventoryCannotBeNull", resourceCulture);
            }
        }

        internal static string ErtsReleaseNoteCannotBeNull
        {
            get
            {
                return ResourceManager.GetString("ErtsReleaseNoteCannotBeNull", resourceCulture);
            }
        }

        internal static string InvalidReportSubtype
        {
            get
            {
                return ResourceManager.GetString("InvalidReportSubtype", resourceCulture);
            }
        }

        internal static string MaximumXOfYAccountingRejections
        {
            get
            {
                return ResourceManager.GetString("MaximumXOfYAccountingRejections", resourceCulture);
            }
        }

        internal static string PassedRemovalReportMustMatchExisting
        {
            get
            {
                return ResourceManager.GetString("PassedRemovalReportMustMatchExisting", resourceCulture);
            }
        }

        internal static string PiecesRecievedExceedsPiecesExpected
        {
            get
            {
                return ResourceManager.GetString("PiecesRecievedExceedsPiecesExpected", resourceCulture);
            }
        }

        internal static string RemovalNeedsAtLeastOneRemovalReport
        {
            get
            {
                return ResourceManager.GetString("RemovalNeedsAtLeastOneRemovalReport", resourceCulture);
            }
        }

        internal static string RemovalNotToBeNull
        {
            get
            {
                return ResourceManager.GetString("RemovalNotToBeNull", resourceCulture);
            }
        }

        internal static string RemovalReportNeedsResponse
        {
            get
            {
                return ResourceManager.GetString("RemovalReportNeedsResponse", resourceCulture);
            }
        }

        internal static string RemovalReportNotToBeNull
        {
            get
            {
                return ResourceManager.GetString("RemovalReportNotToBeNull", resourceCulture);
            }
        }

        internal static string RendererNotSetToPreLodgementReportTagsType
        {
            get
            {
                return ResourceManager.GetString("RendererNotSetToPreLodgementReportTagsType", resourceCulture);
            }
        }

        internal static string ReportDataSourceNotOfTheCorrectTypeXMessage
        {
            get
            {
                return ResourceManager.GetString("ReportDataSourceNotOfTheCorrectTypeXMessage", resourceCulture);
            }
        }

        internal static string ResponseDataItemResponsesNull
        {
            get
            {
                return ResourceManager.GetString("ResponseDataItemResponsesNull", resourceCulture);
            }
        }

        internal static string SadAcceptanceRepsonseNotToBeNull
        {
            get
            {
                return ResourceManager.GetString("SadAcceptanceRepsonseNotToBeNull", resourceCulture);
            }
        }

        internal static string TagsItemDetailItemNullOrNoItems
        {
            get
            {
                return ResourceManager.GetString("TagsItemDetailItemNullOrNoItems", resourceCulture);
            }
        }

        internal static string UnableToConvertBusinessObjectSummarytoTypeX
        {
            get
            {
                return ResourceManager.GetString("UnableToConvertBusinessObjectSummarytoTypeX", resourceCulture);
            }
        }

        internal static string UnableToLocateX
        {
            get
            {
                return ResourceManager.GetString("UnableToLocateX", resourceCulture);
            }
        }

        internal static string XReportForYMissingDataZ
        {
            get
            {
                return ResourceManager.GetString("XReportForYMissingDataZ", resourceCulture);
            }
        }
    }
}
