using System;
using System.Collections.Generic;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// View Object for loading data dor the Job Header List form.
    /// </summary>
    [Serializable]
    public sealed class ListJobHeaderViewObject : BusinessObjectModel.ListJobHeaderViewObjectDataRow
    {

        private ListJobHeaderViewObject() : this(null) { }

        public ListJobHeaderViewObject(DataRowBuilder pRowBuilder)  : base(pRowBuilder)
        {
        }

        public ListJobHeaderViewObject Self
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Query to retrieve the Job Header that corresponds to this view obejct.
        /// </summary>
        public JobHeader GetJobHeaderFromViewObject()
        {
            return this.PersistenceManager.GetEntity<JobHeader>(BusinessObjectModel.RdbLibrary.JobHeaderQueries.GetJobHeaderById(JobHeaderID));
        }

    }
}
