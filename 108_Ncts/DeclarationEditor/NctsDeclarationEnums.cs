namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    /// <summary>
    /// Enum containing the view states.
    /// </summary>
    public enum NctsDeclarationViewState
    {
        /// <summary>
        /// The declaration can not be edited in the current state.
        /// </summary>
        Locked,
        /// <summary>
        /// The current declaration can be edited.
        /// </summary>
        Unlocked
    }

    public enum NctsPartyTypeEnum
    {
        HeaderConsignor,
        HeaderConsignee,
        HeaderPrincipal,
        ItemConsignor,
        ItemConsignee,
        SecurityConsignee,
        SecurityConsignor,
        SecurityCarrier,
        ItemSecurityConsignee,
        ItemSecurityConsignor
    }

    public enum LookupResult
    {
        UserChosenValue,
        UserDidntChooseValue
    }
}
