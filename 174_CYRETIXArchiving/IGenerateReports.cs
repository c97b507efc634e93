using CYRETIX.Archiving.ServiceModel.Types;

namespace CYRETIX.Archiving.ServiceInterface
{
    /// <summary>
    /// Defines all the methods related to Generate Reports.
    /// </summary>
    public interface IGenerateReports
    {
        #region Methods

        /// <summary>
        /// Creates reports for the provided data.
        /// </summary>
        /// <param name="archiveData">Data to create the reports from.</param>
        ArchiveDataPoco CreateReports(ArchiveDataPoco archiveData);

        #endregion Methods
    }
}
