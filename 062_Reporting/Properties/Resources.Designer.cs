namespace CYRETIX.Sequoia.Reporting.Reports.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CYRETIX.Sequoia.Reporting.Reports.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AgentInventoryNotToBeNull {
            get {
                return ResourceManager.GetString("AgentInventoryNotToBeNull", resourceCulture);
            }
        }
        
        internal static string AirWaybillDataSourceAsAgreed {
            get {
                return ResourceManager.GetString("AirWaybillDataSourceAsAgreed", resourceCulture);
            }
        }
        
        internal static string ArgumentShouldNotBeNull {
            get {
                return ResourceManager.GetString("ArgumentShouldNotBeNull", resourceCulture);
            }
        }
        
        internal static string C1ReportInvalidDeclarationType {
            get {
                return ResourceManager.GetString("C1ReportInvalidDeclarationType", resourceCulture);
            }
        }
        
        internal static string ElementNameXWithAttributeYForReportZMissingMessage {
            get {
                return ResourceManager.GetString("ElementNameXWithAttributeYForReportZMissingMessage", resourceCulture);
            }
        }
        
        internal static string ErtsInventoryCannotBeNull {
            get {
                return ResourceManager.GetString("ErtsInventoryCannotBeNull", resourceCulture);
            }
        }
        
        internal static string ErtsReleaseNoteCannotBeNull {
            get {
                return ResourceManager.GetString("ErtsReleaseNoteCannotBeNull", resourceCulture);
            }
        }
        
        internal static string InvalidReportSubtype {
            get {
                return ResourceManager.GetString("InvalidReportSubtype", resourceCulture);
            }
        }
        
        internal static string MaximumXOfYAccountingRejections {
            get {
                return ResourceManager.GetString("MaximumXOfYAccountingRejections", resourceCulture);
            }
        }
        
        internal static string PassedRemovalReportMustMatchExisting {
            get {
                return ResourceManager.GetString("PassedRemovalReportMustMatchExisting", resourceCulture);
            }
        }
        
        internal static string PiecesReceivedExceedsPiecesExpected {
            get {
                return ResourceManager.GetString("PiecesReceivedExceedsPiecesExpected", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap portcullis {
            get {
                object obj = ResourceManager.GetObject("portcullis", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RemovalNeedsAtLeastOneRemovalReport {
            get {
                return ResourceManager.GetString("RemovalNeedsAtLeastOneRemovalReport", resourceCulture);
            }
        }
        
        internal static string RemovalNotToBeNull {
            get {
                return ResourceManager.GetString("RemovalNotToBeNull", resourceCulture);
            }
        }
        
        internal static string RemovalReportNeedsResponse {
            get {
                return ResourceManager.GetString("RemovalReportNeedsResponse", resourceCulture);
            }
        }
        
        internal static string RemovalReportNotToBeNull {
            get {
                return ResourceManager.GetString("RemovalReportNotToBeNull", resourceCulture);
            }
        }
        
        internal static string RendererNotSetToPreLodgementReportTagsType {
            get {
                return ResourceManager.GetString("RendererNotSetToPreLodgementReportTagsType", resourceCulture);
            }
        }
        
        internal static string ReportDataSourceNotOfTheCorrectTypeXMessage {
            get {
                return ResourceManager.GetString("ReportDataSourceNotOfTheCorrectTypeXMessage", resourceCulture);
            }
        }
        
        internal static string ResponseDataItemResponsesNull {
            get {
                return ResourceManager.GetString("ResponseDataItemResponsesNull", resourceCulture);
            }
        }
        
        internal static string SadAcceptanceRepsonseNotToBeNull {
            get {
                return ResourceManager.GetString("SadAcceptanceRepsonseNotToBeNull", resourceCulture);
            }
        }
        
        internal static string TagsItemDetailItemNullOrNoItems {
            get {
                return ResourceManager.GetString("TagsItemDetailItemNullOrNoItems", resourceCulture);
            }
        }
        
        internal static string TransitAccompanyDocumentTitle {
            get {
                return ResourceManager.GetString("TransitAccompanyDocumentTitle", resourceCulture);
            }
        }
        
        internal static string TransitReturnCopyTitle {
            get {
                return ResourceManager.GetString("TransitReturnCopyTitle", resourceCulture);
            }
        }
        
        internal static string UnableToConvertBusinessObjectSummarytoTypeX {
            get {
                return ResourceManager.GetString("UnableToConvertBusinessObjectSummarytoTypeX", resourceCulture);
            }
        }
        
        internal static string UnableToLocateX {
            get {
                return ResourceManager.GetString("UnableToLocateX", resourceCulture);
            }
        }
        
        internal static string XReportForYMissingDataZ {
            get {
                return ResourceManager.GetString("XReportForYMissingDataZ", resourceCulture);
            }
        }
    }
}
