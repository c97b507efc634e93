namespace CYRETIX.Sequoia.Service.Contracts
{
    /// <summary>
    /// The serialisation settings the data contracts name in their attributes
    /// (the same as the plain [DataContract] / [ProtoContract] / [ProtoMember] of the other contracts)
    /// </summary>
    public static class GlobalSettings
    {
        public const bool IsReference = false;

        public const bool EnumPassthru = false;

        public const bool IsProtoMemberRequired = false;
    }
}
