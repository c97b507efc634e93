/*
 * Five flags for declaration direction (import, export) and transport mode (air, ocean, road),
 * filled in and passed to the unassigned-job query.
 */
namespace CYRETIX.Sequoia.Client.Job.JobCreation.LinkToExisting
{
    internal class CdsDeclarationModeAndType
    {
        #region Public Properties

        public bool IsImport { get; set; }

        public bool IsExport { get; set; }

        public bool IsAir { get; set; }

        public bool IsOcean { get; set; }

        public bool IsRoad { get; set; }

        #endregion
    }
}
