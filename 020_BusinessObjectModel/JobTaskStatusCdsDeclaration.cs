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
    public sealed class JobTaskStatusCdsDeclaration : JobTaskStatusCdsDeclarationDataRow
    {
        private JobTaskStatusCdsDeclaration() : this((DataRowBuilder) null)
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="JobTaskStatusCdsDeclaration"/> object.
        /// </summary>
        /// <param name="pRowBuilder">DataRow builder</param>
        /// <remarks>
        /// The supplied <paramref name="pRowBuilder"/> is used by the <c>DataRow</c> constructor.
        /// </remarks>
        public JobTaskStatusCdsDeclaration(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    
        #region Factory method

        internal static JobTaskStatusCdsDeclaration Create(JobTaskStatus jobTaskStatus, CdsDeclaration cdsDeclaration)
        {
            JobTaskStatusCdsDeclaration item = CYRETIXBusinessObject.Create<JobTaskStatusCdsDeclaration>(jobTaskStatus.PersistenceManager);
            item.JobTaskStatus = jobTaskStatus;
            item.CdsDeclaration = cdsDeclaration;
            return item;
        }
        #endregion

    }
    // *************** END CLASS DEFINITION  *********************
} // namespace CYRETIX.Sequoia.BusinessObjectModel
