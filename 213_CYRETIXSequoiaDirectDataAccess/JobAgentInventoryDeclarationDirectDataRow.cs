namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    /// <summary>
    /// Represents an actual implementation of the 
    ///  <see cref="JobAgentInventoryDeclaration"/> Direct Data Row.
    /// </summary>
    internal class JobAgentInventoryDeclarationDirectDataRow 
        : DirectDataRow, IJobAgentInventoryDeclarationDirectDataRow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JobAgentInventoryDeclarationDirectDataRow"/> class.
        /// </summary>
        /// <param name="primaryKey">The primary key value.</param>
        /// <param name="dataContext">The data context.</param>
        public JobAgentInventoryDeclarationDirectDataRow(Guid primaryKey, DataContextBase dataContext)
            : base(primaryKey, dataContext)
        {
            PrimaryKeyName = "JobAgentInventoryDeclarationID";
            TableName = "[System].[JobAgentInventoryDeclaration]";
        }

        /// <summary>
        /// JobAgentInventoryDeclarationID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobAgentInventoryDeclarationDirectDataRow.</returns>
        public IJobAgentInventoryDeclarationDirectDataRow JobAgentInventoryDeclarationID(Guid value)
        {
            Add("JobAgentInventoryDeclarationID", value);
            return this;
        }

        /// <summary>
        /// AgentInventoryID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobAgentInventoryDeclarationDirectDataRow.</returns>
        public IJobAgentInventoryDeclarationDirectDataRow AgentInventoryID(Guid? value)
        {
            Add("AgentInventoryID", value);
            return this;
        }

        /// <summary>
        /// AgentInventoryID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobAgentInventoryDeclarationDirectDataRow.</returns>
        public IJobAgentInventoryDeclarationDirectDataRow AgentInventoryID(IAgentInventoryDirectDataRow value)
        {
            return AgentInventoryID(value.PrimaryKey);
        }

        /// <summary>
        /// JobHeaderID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobAgentInventoryDeclarationDirectDataRow.</returns>
        public IJobAgentInventoryDeclarationDirectDataRow JobHeaderID(Guid? value)
        {
            Add("JobHeaderID", value);
            return this;
        }

        /// <summary>
        /// JobHeaderID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobAgentInventoryDeclarationDirectDataRow.</returns>
        public IJobAgentInventoryDeclarationDirectDataRow JobHeaderID(IJobHeaderDirectDataRow value)
        {
            return JobHeaderID(value.PrimaryKey);
        }

        /// <summary>
        /// DeclarationID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobAgentInventoryDeclarationDirectDataRow.</returns>
        public IJobAgentInventoryDeclarationDirectDataRow DeclarationID(Guid? value)
        {
            Add("DeclarationID", value);
            return this;
        }

        /// <summary>
        /// DeclarationID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobAgentInventoryDeclarationDirectDataRow.</returns>
        public IJobAgentInventoryDeclarationDirectDataRow DeclarationID(IDeclarationDirectDataRow value)
        {
            return DeclarationID(value.PrimaryKey);
        }

    }
}
