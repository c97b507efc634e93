namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Enum
{
    public enum ParentFormType
    {
        /// <summary>
        /// Required by the SafetyAndSecurityDeclarationItemPresenter.SetupPresenter method to indicate that 
        /// the user control will be added to the Safety and Security Declaration Editor.
        /// </summary>
        SafetyAndSecurityDeclaration,
        Message,
        NotSet
    }

}
