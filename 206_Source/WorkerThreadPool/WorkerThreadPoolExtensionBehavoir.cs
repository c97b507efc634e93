/*
 * Lets a service run its operations on thread-pool threads by installing a custom
 * SynchronizationContext on the dispatch runtime.
 */
namespace CYRETIX.Sequoia.Service.Common.WorkerThreadPool
{
	using System;
	using System.ServiceModel.Channels;
	using System.ServiceModel.Description;
	using System.ServiceModel.Dispatcher;
	using System.Threading;

	public class WorkerThreadPoolSynchronizer : SynchronizationContext
	{
		/// <summary>
		/// Post queues the callback on the thread pool and returns at once, whereas Send runs it
		/// inline on the calling thread.
		/// </summary>
		public override void Post(SendOrPostCallback d, object state)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(d), state);
		}

		public override void Send(SendOrPostCallback d, object state)
		{
			d.Invoke(state);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class WorkerThreadPoolBehaviorAttribute : Attribute, IContractBehavior
	{
		/// <summary>
		/// One shared instance serves every contract this attribute is applied to; it holds no
		/// state.
		/// </summary>
		private static WorkerThreadPoolSynchronizer synchronizer = new WorkerThreadPoolSynchronizer();

		void IContractBehavior.AddBindingParameters(ContractDescription contractDescription, ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
		{
		}

		void IContractBehavior.ApplyClientBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, ClientRuntime clientRuntime)
		{
		}

		/// <summary>
		/// When the service uses its synchronization context, WCF hands each incoming call to this
		/// context's Post, so the operations run on pool threads.
		/// </summary>
		void IContractBehavior.ApplyDispatchBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, DispatchRuntime dispatchRuntime)
		{
			dispatchRuntime.SynchronizationContext = synchronizer;
		}

		void IContractBehavior.Validate(ContractDescription contractDescription, ServiceEndpoint endpoint)
		{
		}
	}
}
