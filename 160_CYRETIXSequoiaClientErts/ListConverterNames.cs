namespace CYRETIX.Sequoia.Client.Erts
{
    // ReSharper disable once InconsistentNaming
    internal class ListConverterNames
    {
        internal const string ErtsConsignmentBadgeCode = "listConverterService://ertsConsignmentBadgeCodes";
        internal const string ErtsConsignmentSdcCode = "listConverterService://ertsConsignmentSdcCode";
        internal const string ErtsConsignmentTransportMode = "listConverterService://ertsConsignmentTransportMode";
        /// <summary>
        /// The constant name and its string value share the same spelling, but only the string
        /// value is the key.
        /// </summary>
        internal const string ErtsIdentitificationType = "listConverterService://ertsIdentitificationType";
        internal const string ErtsUnidentifiedFreightAgentCode = "listConverterService://ertsUnidentifiedFreightAgentCodes";
    }
}
