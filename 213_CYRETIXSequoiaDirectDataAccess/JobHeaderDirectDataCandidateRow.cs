namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary>
    /// Represents an actual implementation of the 
    ///  <see cref="JobHeader"/> Direct Data Candidate Row.
    /// </summary>
    internal class JobHeaderDirectDataCandidateRow
        : DirectDataCandidateRow, IJobHeaderDirectDataCandidateRow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JobHeaderDirectDataCandidateRow"/> class.
        /// </summary>
        /// <param name="jobReference">The job reference.</param>
        /// <param name="dataContext">The data context.</param>
        public JobHeaderDirectDataCandidateRow(string jobReference, DataContextBase dataContext)
            : base(dataContext)
        {
            TableName = "[Job].[JobHeader]";
            PrimaryKeyName = "JobHeaderID";

            Add("jobReference", jobReference);
        }
    }
}
