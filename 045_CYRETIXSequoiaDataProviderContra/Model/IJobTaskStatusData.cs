namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
	
    /// <summary>
    /// JobTaskStatusData DataProvider contract class
    /// </summary>    
    public interface IJobTaskStatusData
    {
		/// <summary>
        /// Gets or sets the JobTaskStatusId
        /// </summary>
        Guid JobTaskStatusId { get; set; }
        
		/// <summary>
        /// Gets or sets the JobHeaderId
        /// </summary>
        Guid JobHeaderId { get; set; }
        
		/// <summary>
        /// Gets or sets the JobTaskId
        /// </summary>
        Guid JobTaskId { get; set; }
        
		/// <summary>
        /// Gets or sets the DisplayOrder
        /// </summary>
		int DisplayOrder { get; set; }
        
		/// <summary>
        /// Gets or sets the IsCompleted
        /// </summary>
		bool IsCompleted { get; set; }
        
		/// <summary>
        /// Gets or sets the CompletedOn
        /// </summary>
		DateTime? CompletedOn { get; set; }
        
		/// <summary>
        /// Gets or sets the CompletedBy
        /// </summary>
		Guid? CompletedBy { get; set; }
        
		/// <summary>
        /// Gets or sets the CreatedOn
        /// </summary>
		DateTime CreatedOn { get; set; }
        
		/// <summary>
        /// Gets or sets the CreatedBy
        /// </summary>
		Guid CreatedBy { get; set; }
        
		/// <summary>
        /// Gets or sets the ModifiedOn
        /// </summary>
		DateTime ModifiedOn { get; set; }
        
		/// <summary>
        /// Gets or sets the ModifiedBy
        /// </summary>
		Guid ModifiedBy { get; set; }
        
		/// <summary>
        /// Gets or sets the IsDeleted
        /// </summary>
		bool IsDeleted { get; set; }
        
	}
}
