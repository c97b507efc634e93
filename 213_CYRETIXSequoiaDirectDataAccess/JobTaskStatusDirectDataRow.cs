namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    /// <summary>
    /// Represents an actual implementation of the 
    ///  <see cref="JobTaskStatus"/> Direct Data Row.
    /// </summary>
    internal class JobTaskStatusDirectDataRow 
        : DirectDataRow, IJobTaskStatusDirectDataRow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JobTaskStatusDirectDataRow"/> class.
        /// </summary>
        /// <param name="primaryKey">The primary key value.</param>
        /// <param name="dataContext">The data context.</param>
        public JobTaskStatusDirectDataRow(Guid primaryKey, DataContextBase dataContext)
            : base(primaryKey, dataContext)
        {
            PrimaryKeyName = "JobTaskStatusID";
            TableName = "[Job].[JobTaskStatus]";
        }

        /// <summary>
        /// JobTaskStatusID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobTaskStatusDirectDataRow.</returns>
        public IJobTaskStatusDirectDataRow JobTaskStatusID(Guid value)
        {
            Add("JobTaskStatusID", value);
            return this;
        }

        /// <summary>
        /// JobHeaderID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobTaskStatusDirectDataRow.</returns>
        public IJobTaskStatusDirectDataRow JobHeaderID(Guid value)
        {
            Add("JobHeaderID", value);
            return this;
        }

        /// <summary>
        /// JobHeaderID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobTaskStatusDirectDataRow.</returns>
        public IJobTaskStatusDirectDataRow JobHeaderID(IJobHeaderDirectDataRow value)
        {
            return JobHeaderID(value.PrimaryKey);
        }

        /// <summary>
        /// JobTaskID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobTaskStatusDirectDataRow.</returns>
        public IJobTaskStatusDirectDataRow JobTaskID(Guid value)
        {
            Add("JobTaskID", value);
            return this;
        }

        /// <summary>
        /// JobTaskID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobTaskStatusDirectDataRow.</returns>
        public IJobTaskStatusDirectDataRow JobTaskID(JobTaskEnum value)
        {
            var key = PrimaryKeyAttribute.GetPrimaryKey(value);

            return JobTaskID(key);
        }

        /// <summary>
        /// DisplayOrder
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobTaskStatusDirectDataRow.</returns>
        public IJobTaskStatusDirectDataRow DisplayOrder(int value)
        {
            Add("DisplayOrder", value);
            return this;
        }

        /// <summary>
        /// IsCompleted
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobTaskStatusDirectDataRow.</returns>
        public IJobTaskStatusDirectDataRow IsCompleted(bool value)
        {
            Add("IsCompleted", value);
            return this;
        }

        /// <summary>
        /// CompletedOn
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobTaskStatusDirectDataRow.</returns>
        public IJobTaskStatusDirectDataRow CompletedOn(System.DateTime? value)
        {
            Add("CompletedOn", value);
            return this;
        }

        /// <summary>
        /// CompletedBy
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobTaskStatusDirectDataRow.</returns>
        public IJobTaskStatusDirectDataRow CompletedBy(Guid? value)
        {
            Add("CompletedBy", value);
            return this;
        }

        /// <summary>
        /// IsDeleted
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobTaskStatusDirectDataRow.</returns>
        public IJobTaskStatusDirectDataRow IsDeleted(bool value)
        {
            Add("IsDeleted", value);
            return this;
        }

        /// <summary>
        /// CreatedOn
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobTaskStatusDirectDataRow.</returns>
        public IJobTaskStatusDirectDataRow CreatedOn(System.DateTime value)
        {
            Add("CreatedOn", value);
            return this;
        }

        /// <summary>
        /// CreatedBy
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobTaskStatusDirectDataRow.</returns>
        public IJobTaskStatusDirectDataRow CreatedBy(Guid value)
        {
            Add("CreatedBy", value);
            return this;
        }

        /// <summary>
        /// ModifiedOn
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobTaskStatusDirectDataRow.</returns>
        public IJobTaskStatusDirectDataRow ModifiedOn(System.DateTime value)
        {
            Add("ModifiedOn", value);
            return this;
        }

        /// <summary>
        /// ModifiedBy
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobTaskStatusDirectDataRow.</returns>
        public IJobTaskStatusDirectDataRow ModifiedBy(Guid value)
        {
            Add("ModifiedBy", value);
            return this;
        }

    }
}
