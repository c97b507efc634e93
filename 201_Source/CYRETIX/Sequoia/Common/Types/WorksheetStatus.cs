namespace CYRETIX.Sequoia.Common.Types
{
    /// <summary>
    /// Written for the build from its callers: the values of [Worksheet].[WorksheetHeader].[WorksheetStatus] (an int) that
    /// WorksheetService sets and reads. The client reads the same numbers (223's WorksheetStatus: 0 created and good to go,
    /// 1 finalised, 2 created with errors) and the worksheet data provider offers only status 0 for declarations.
    /// </summary>
    public static class WorksheetStatus
    {
        public const int Valid = 0;

        public const int Finalised = 1;

        public const int Invalid = 2;
    }
}
