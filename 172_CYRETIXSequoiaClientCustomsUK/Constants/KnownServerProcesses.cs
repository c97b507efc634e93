namespace CYRETIX.Sequoia.Client.Customs.UK.Constants
{
    internal static class ServerProcesses
    {
        internal const string GatewayCcsUk = "CCSUK";
        internal const string CusdecMessageType = "CUSDEC";
        internal const string CusdecDeletionMessageSubType = "XTC";
        internal const string JobLinksUpdatedProcessUri = "process://process.joblinksupdated.job";
        internal const string OleCusdecMessageSubType = "DEC";
        internal const string PrintC88Report = "process://print.sad.report";
        internal const string DeclarationUpdatedProcessUri = "process://process.modified.declaration";
        internal const string TrainingModeDeclarationUri = "process://process.send.trainingmodedeclaration";
    }
}
