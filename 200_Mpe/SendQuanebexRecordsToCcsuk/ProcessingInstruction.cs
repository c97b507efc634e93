namespace CYRETIX.Sequoia.Mpe.Quanebex.SendQuanebexRecordsToCcsuk
{
    internal enum ProcessingInstruction
    {
        ProcessSuperiorRecords,
        ProcessBasicRecord,
        ProcessHouseRecords,
        ProcessSplitRecord,
        /// <summary>
        /// Indicates that the Edi FCS and Crd message pair does not need processing. (ie the inventory record and
        /// its superior record have been sent successfully and do not have any subordinate records).
        /// </summary>
        StopProcessing
    }
}
