using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
             
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
    // ****** Static class used to store all named queries for the JobTask Entity. ******
    public static class JobTaskQueries {
		
		/// <summary>
		/// Creates an RdbQuery that can be used to return JobTask entities.
		/// </summary>
		/// <returns>The RdbQuery instance to use when executing the JobTaskFromTaskKey query.</returns>
		public static RdbQuery GetJobTaskFromTaskKey(string taskKey) {
			// Create the RdbQuery instance using the type of the JobTask entity and supply the criterias.
			return new RdbQuery(typeof(JobTask), EntityPropertyDescriptors.JobTask.TaskKey.Name, EntityQueryOp.EQ, taskKey);
		}
		
    }
}
