/*
 * Each constant pairs a Cuscar message kind with a sent or failed outcome. Being const, the text
 * is compiled into referencing assemblies, so renaming one requires rebuilding them.
 */
namespace CYRETIX.Sequoia.Mpe.Common.Constants
{

    /// <summary>
    /// Event names for the Cuscars
    /// </summary>
    public static class PublicationEventNames
    {
        public const string CusCarFcsSent = "cuscarFcsMessageSent";
        public const string CusCarFriSent = "cuscarFriMessageSent";
        public const string CusCarFrcSent = "cuscarFrcMessageSent";
        public const string CusCarFrxSent = "cuscarFrxMessageSent";
        public const string CusCarFcsFailed = "cuscarFcsMessageFailed";
    }
}
