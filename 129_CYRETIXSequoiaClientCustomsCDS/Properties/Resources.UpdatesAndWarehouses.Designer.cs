namespace CYRETIX.Sequoia.Client.Customs.CDS.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Unsupported CDS inventory link.
        /// </summary>
        internal static string UnsupportedInventoryLinkWindowTitle {
            get {
                return ResourceManager.GetString("UnsupportedInventoryLinkWindowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update CDS declaration from agent inventory link.
        /// </summary>
        internal static string UpdateCdsDeclarationFromAgentInventoryCaption {
            get {
                return ResourceManager.GetString("UpdateCdsDeclarationFromAgentInventoryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update declaration from agent inventory link.
        /// </summary>
        internal static string UpdateCdsDeclarationFromAgentInventoryInstruction {
            get {
                return ResourceManager.GetString("UpdateCdsDeclarationFromAgentInventoryInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to update this CDS declaration from the Agent Inventory link?.
        /// </summary>
        internal static string UpdateCdsDeclarationFromAgentInventoryMessage {
            get {
                return ResourceManager.GetString("UpdateCdsDeclarationFromAgentInventoryMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Above Declaration ... ->.
        /// </summary>
        internal static string UpdateDeclarationButtonCaption {
            get {
                return ResourceManager.GetString("UpdateDeclarationButtonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update declaration.
        /// </summary>
        internal static string UpdateDeclarationCaption {
            get {
                return ResourceManager.GetString("UpdateDeclarationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to use the selected declaration to update this declaration?.
        /// </summary>
        internal static string UpdateDeclarationFromJobDetailedQuestion {
            get {
                return ResourceManager.GetString("UpdateDeclarationFromJobDetailedQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update declaration?.
        /// </summary>
        internal static string UpdateDeclarationFromJobQuestion {
            get {
                return ResourceManager.GetString("UpdateDeclarationFromJobQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lookup Declarant Deferment Details.
        /// </summary>
        internal static string UpdateDefermentDetailsButtonCaptionDeclarant {
            get {
                return ResourceManager.GetString("UpdateDefermentDetailsButtonCaptionDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lookup Importer Deferment Details.
        /// </summary>
        internal static string UpdateDefermentDetailsButtonCaptionImporter {
            get {
                return ResourceManager.GetString("UpdateDefermentDetailsButtonCaptionImporter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entering data in the fields below will add new data to this existing data. Use the &apos;Remove&apos; button to delete previous entries..
        /// </summary>
        internal static string UpdateDefermentDetailsMainInstructions {
            get {
                return ResourceManager.GetString("UpdateDefermentDetailsMainInstructions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The deferment details are no longer available.
        ///Please select one from the Account search lookup or fill in manually..
        /// </summary>
        internal static string UpdateDefermentDetailsMessage {
            get {
                return ResourceManager.GetString("UpdateDefermentDetailsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Deferment Details.
        /// </summary>
        internal static string UpdateDefermentDetailsTitleCaption {
            get {
                return ResourceManager.GetString("UpdateDefermentDetailsTitleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entering data in the fields below will add new data to this existing data. Use the &apos;Remove&apos; button to delete previous entries..
        /// </summary>
        internal static string UpdateGuaranteeDetailsMainInstructions {
            get {
                return ResourceManager.GetString("UpdateGuaranteeDetailsMainInstructions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The guarantee details are no longer available. Please select one from the Account search lookup or fill in manually..
        /// </summary>
        internal static string UpdateGuaranteeDetailsMessage {
            get {
                return ResourceManager.GetString("UpdateGuaranteeDetailsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Guarantee Details.
        /// </summary>
        internal static string UpdateGuaranteeDetailsWindowCaption {
            get {
                return ResourceManager.GetString("UpdateGuaranteeDetailsWindowCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Have any existing details been replaced with a different reference?.
        /// </summary>
        internal static string UserDecisionToRemoveExportInventoryDetailsInstructions {
            get {
                return ResourceManager.GetString("UserDecisionToRemoveExportInventoryDetailsInstructions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incoterms code has changed, Export Inventory Reference and Document Date on Commercial documents are no longer valid, would you like to use the actual values.
        /// </summary>
        internal static string UserDecisionToRemoveExportInventoryDetailsMessage {
            get {
                return ResourceManager.GetString("UserDecisionToRemoveExportInventoryDetailsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Existing Export Inventory Details.
        /// </summary>
        internal static string UserDecisionToRemoveExportInventoryDetailsTitle {
            get {
                return ResourceManager.GetString("UserDecisionToRemoveExportInventoryDetailsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validate commodity code.
        /// </summary>
        internal static string ValidateCommodityCodeCaption {
            get {
                return ResourceManager.GetString("ValidateCommodityCodeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected commodity code is either obsolete or no longer valid..
        /// </summary>
        internal static string ValidateCommodityCodeExlaination {
            get {
                return ResourceManager.GetString("ValidateCommodityCodeExlaination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected commodity code is no longer valid.
        ///Please select an item from the Commodity Code search lookup or handle the exception (message 3) in the declaration review screen..
        /// </summary>
        internal static string ValidateCommodityCodeMessage {
            get {
                return ResourceManager.GetString("ValidateCommodityCodeMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validate commodity.
        /// </summary>
        internal static string ValidateCommodityMeasureNoMeasuresCaption {
            get {
                return ResourceManager.GetString("ValidateCommodityMeasureNoMeasuresCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A 2 character commodity code has been identified within this commodity.
        ///There is no data within the supplementary unit field so it will be auto-populated using Customs Declaration System code list..
        /// </summary>
        internal static string ValidateCommodityMeasureNoMeasuresMessage {
            get {
                return ResourceManager.GetString("ValidateCommodityMeasureNoMeasuresMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to the selected SPIMM commodity code is no longer valid.
        ////Select a commodity code from the Commodity Code search lookup..
        /// </summary>
        internal static string ValidateSpimmCommodityCodeMessage {
            get {
                return ResourceManager.GetString("ValidateSpimmCommodityCodeMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ViewMessages {
            get {
                object obj = ResourceManager.GetObject("ViewMessages", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authorisation Type.
        /// </summary>
        internal static string WarehouseAuthorisationLookupGridAuthorisationColumnCaption {
            get {
                return ResourceManager.GetString("WarehouseAuthorisationLookupGridAuthorisationColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warehouse.
        /// </summary>
        internal static string WarehouseAuthorisationLookupGridWarehouseNameColumnCaption {
            get {
                return ResourceManager.GetString("WarehouseAuthorisationLookupGridWarehouseNameColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string WarehouseLookupGridBuilderNameColumnName {
            get {
                return ResourceManager.GetString("WarehouseLookupGridBuilderNameColumnName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Premises Id.
        /// </summary>
        internal static string WarehouseLookupGridBuilderPremisesIdColumnName {
            get {
                return ResourceManager.GetString("WarehouseLookupGridBuilderPremisesIdColumnName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warehouse.
        /// </summary>
        internal static string WarehousePremisesGridBuilderNameColumnName {
            get {
                return ResourceManager.GetString("WarehousePremisesGridBuilderNameColumnName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Premises Id.
        /// </summary>
        internal static string WarehousePremisesGridBuilderPremisesIdColumnName {
            get {
                return ResourceManager.GetString("WarehousePremisesGridBuilderPremisesIdColumnName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Warning {
            get {
                object obj = ResourceManager.GetObject("Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Deferment Details.
        /// </summary>
        internal static string WindowTitleRemoveDefermentDetails {
            get {
                return ResourceManager.GetString("WindowTitleRemoveDefermentDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update DUCR From Importer.
        /// </summary>
        internal static string WindowTitleUpdateDucrFromImporter {
            get {
                return ResourceManager.GetString("WindowTitleUpdateDucrFromImporter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Worksheet1 {
            get {
                object obj = ResourceManager.GetObject("Worksheet1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
