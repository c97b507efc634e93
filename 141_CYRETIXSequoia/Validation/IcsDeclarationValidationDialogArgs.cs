namespace CYRETIX.Sequoia.Client.Ics.Validation
{
    /// <summary>  
    /// Icsdeclaration validation DTO for passing properties to the dialog
    /// </summary>  
    public class IcsDeclarationValidationDialogArgs
    {
        /// <summary>  
        /// Description of the Icsdeclaration
        /// </summary>  
        public string Description { get; set; }
        /// <summary>  
        /// Title of the Icsdeclaration
        /// </summary>  
        public string Title { get; set; }
        /// <summary>  
        /// Caption of the Icsdeclaration
        /// </summary>
        public string Caption { get; set; }
    }
}
