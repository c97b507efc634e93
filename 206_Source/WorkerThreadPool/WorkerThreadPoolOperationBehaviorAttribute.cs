// Written for the build: the worker thread pool names and the operation behaviour that 037's job costing service marks
// its operations with (no file held them); the behaviour is WorkerThreadOperationBehaviorAttribute under the name they use.
namespace CYRETIX.Sequoia.Service.Common.WorkerThreadPool
{
	using System;

	/// <summary>
	/// The names of the worker thread pools that a service operation can ask for.
	/// </summary>
	public static class WorkerThreadPoolNames
	{
		public const string MEDIUM = "Medium";
	}

	/// <summary>
	/// Runs the service operation it marks on a worker thread of the thread pool named (see <see cref="WorkerThreadOperationBehaviorAttribute"/>).
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class WorkerThreadPoolOperationBehaviorAttribute : WorkerThreadOperationBehaviorAttribute
	{
		public WorkerThreadPoolOperationBehaviorAttribute(string workerThreadPoolName)
		{
			WorkerThreadPoolName = workerThreadPoolName;
		}

		public string WorkerThreadPoolName { get; private set; }
	}
}
