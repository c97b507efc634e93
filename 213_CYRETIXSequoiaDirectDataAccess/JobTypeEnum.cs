namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    /// <summary> Job Type. </summary>
    /// <remarks> Table [Sequoia].[dbo].[JobType]. </remarks>
    public enum JobTypeEnum
    {
        /// <summary> None. </summary>
        None = 0,
        /// <summary> Air Import. </summary>
        [PrimaryKey("a851d7fb-e561-49a0-baf8-9e0700bc5c19")]
        AirImport,
        /// <summary> Air Export. </summary>
        [PrimaryKey("d2b00043-d838-4d5c-8e39-9e0700bcae40")]
        AirExport,
        /// <summary> Ocean Import. </summary>
        [PrimaryKey("ea5e49e6-3270-42ad-8c69-9e0700bd40fd")]
        OceanImport,
        /// <summary> Ocean Export. </summary>
        [PrimaryKey("6d8611c7-ab74-4781-b78b-9e0700bd4e15")]
        OceanExport
    }
}
