using System;
using System.Data;
using System.Data.Common;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    // ************** BEGIN CLASS DEFINITION  ********************

    [Serializable()]
    public sealed class JobTaskStatusCdsOfflineExport : JobTaskStatusCdsOfflineExportDataRow
    {
        private JobTaskStatusCdsOfflineExport() : this((DataRowBuilder) null)
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="JobTaskStatusCdsOfflineExport"/> object.
        /// </summary>
        /// <param name="pRowBuilder">DataRow builder</param>
        /// <remarks>
        /// The supplied <paramref name="pRowBuilder"/> is used by the <c>DataRow</c> constructor.
        /// </remarks>
        public JobTaskStatusCdsOfflineExport(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    
        #region Factory method

        internal static JobTaskStatusCdsOfflineExport Create(JobTaskStatus jobTaskStatus, CdsOfflineExportDeclaration cdsOfflineExportDeclaration)
        {
            JobTaskStatusCdsOfflineExport item = CYRETIXBusinessObject.Create<JobTaskStatusCdsOfflineExport>(jobTaskStatus.PersistenceManager);
            item.JobTaskStatus = jobTaskStatus;
            item.CdsOfflineExportDeclaration = cdsOfflineExportDeclaration;
            return item;
        }
        #endregion

    }
    // *************** END CLASS DEFINITION  *********************
} // namespace CYRETIX.Sequoia.BusinessObjectModel
