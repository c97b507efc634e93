namespace CYRETIX.Sequoia.Service.Common.WorkerThreadPool
{
	using System;
	using System.Runtime.ExceptionServices;
	using System.ServiceModel;
	using System.ServiceModel.Channels;
	using System.ServiceModel.Description;
	using System.ServiceModel.Dispatcher;
	using System.Threading;

	/// <summary>
	/// Runs the service operation it marks on a worker thread of the thread pool (what <see cref="WorkerThreadPoolBehaviorAttribute"/>
	/// does for a whole contract), keeping the caller's operation context; the call waits for the worker and returns its result.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class WorkerThreadOperationBehaviorAttribute : Attribute, IOperationBehavior
	{
		public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
		{
		}

		public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
		{
		}

		public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
		{
			dispatchOperation.Invoker = new WorkerThreadOperationInvoker(dispatchOperation.Invoker);
		}

		public void Validate(OperationDescription operationDescription)
		{
		}

		/// <summary>
		/// Hands each call of the inner invoker to a thread pool worker.
		/// </summary>
		public class WorkerThreadOperationInvoker : IOperationInvoker
		{
			private readonly IOperationInvoker m_Inner;

			public WorkerThreadOperationInvoker(IOperationInvoker inner)
			{
				m_Inner = inner;
			}

			public bool IsSynchronous
			{
				get { return true; }
			}

			public object[] AllocateInputs()
			{
				return m_Inner.AllocateInputs();
			}

			public object Invoke(object instance, object[] inputs, out object[] outputs)
			{
				var operationContext = OperationContext.Current;
				object result = null;
				object[] workerOutputs = null;
				Exception error = null;

				using (var done = new ManualResetEvent(false))
				{
					ThreadPool.QueueUserWorkItem(state =>
					{
						try
						{
							using (operationContext != null ? new OperationContextScope(operationContext) : null)
							{
								result = m_Inner.Invoke(instance, inputs, out workerOutputs);
							}
						}
						catch (Exception exception)
						{
							error = exception;
						}
						finally
						{
							done.Set();
						}
					});
					done.WaitOne();
				}

				if (error != null)
				{
					ExceptionDispatchInfo.Capture(error).Throw();
				}

				outputs = workerOutputs;
				return result;
			}

			public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
			{
				return m_Inner.InvokeBegin(instance, inputs, callback, state);
			}

			public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
			{
				return m_Inner.InvokeEnd(instance, out outputs, result);
			}
		}
	}
}
