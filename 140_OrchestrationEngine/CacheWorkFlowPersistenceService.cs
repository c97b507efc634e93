using System;
using System.IO;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime.Hosting;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.CommonCaching;

namespace CYRETIX.Sequoia.OrchestrationEngine
{
    public class CacheWorkFlowPersistenceService : WorkflowPersistenceService
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDataCache m_DataCache;

        public CacheWorkFlowPersistenceService(IDataCache dataCache)
        {
            m_DataCache = dataCache;
        }

        protected override Activity LoadCompletedContextActivity(Guid scopeId, Activity outerActivity)
        {
            /* Called when a completed persisted ActivityExecutionContext needs to be 
             * loaded from where it was previously saved usually due to memory pressure
             * or process restart. 
             * 
             * The implementation of this method should deserialize the activity tree,
             * and return a reference to the root activity.
             * 
             * When the outerActivity parameter is not null, the outerActivity should be 
             * used as the object to deserialize into. Otherwise, the method itself is 
             * responsible for creating a new instance of the serialized activity and 
             * then deserialize the activity into the new instance. The reason for this 
             * parameter is that a parent activity can provide the object to deserialize
             * into.
             */

            return LoadActivity(outerActivity, scopeId);
        }

        protected override Activity LoadWorkflowInstanceState(Guid instanceId)
        {
            /* Called when a persisted activity needs to be loaded from wherever it was 
             * previously saved usually due to memory pressure or process restart.
             * 
             * The implementation of this method should deserialize the activity tree,
             * and return a reference to the root activity.
             */

            return LoadActivity(null, instanceId);
        }

        protected override void SaveCompletedContextActivity(Activity completedActivity)
        {
            /* Called when an ActivityExecutionContext's state needs to be saved because 
             * the activity has executed to completion. Saving this context causes the 
             * persistence service to start tracking the runtime state of the activity
             * and all its children.
             * 
             * The implementation of this method should serialize the activity into a *
             * persistent store.
             */

            var scopeId = (Guid) completedActivity.GetValue(Activity.ActivityContextGuidProperty);
            SaveActivity(completedActivity, scopeId);
        }

        protected override void SaveWorkflowInstanceState(Activity rootActivity, bool unlock)
        {
            /* Called to synchronize the workflow instance's state to a persistent store.
             * The rootActivity parameter holds a reference to the root activity of the
             * workflow. To access the runtime activity contexts, call GetAllActivityContexts().
             * The method must serialize the root activity and any tracked activity contexts.
             * 
             * If unlock is true, the workflow instance should be unlocked after the state is 
             * saved. This happens when the workflow instance is idle. Workflows become idle 
             * when they complete, are suspended, or are waiting for additional work. If 
             * unlock is false, the workflow instance should not be unlocked after the state 
             * is saved. In this case, the workflow is usually waiting for more work, such as 
             * a delay timer or an external event.
             */

            var instanceId = (Guid) rootActivity.GetValue(Activity.ActivityContextGuidProperty);
            SaveActivity(rootActivity, instanceId);
        }

        protected override bool UnloadOnIdle(Activity activity)
        {
            return true;
        }

        protected override void UnlockWorkflowInstanceState(Activity rootActivity)
        {
            /* Called when a persisted workflow instance needs to be unlocked. When the 
             * SaveWorkflowInstanceState method is called, it passes a Boolean value 
             * indicating if the workflow instance can be unlocked or should remain locked. 
             * If this value is false, this method will never be called and the workflow 
             * instance should be locked and remain locked until it becomes idle or is 
             * suspended. Otherwise, this method is called to unlock the instance.
             */
        }

        private void SaveActivity(Activity activity, Guid id)
        {

            try
            {
                using (var stream = new MemoryStream())
                {
                    activity.Save(stream);
                    string base64String = Convert.ToBase64String(stream.GetBuffer());
                    m_DataCache.Add(id.ToString(), base64String, new CacheAddOptions() { TimeToLive = TimeSpan.FromDays(5) });
                }
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Error while saving activity to cache. Id:[{0}]", id).Exception(exception));
                throw;
            }
        }

        public Activity LoadActivity(Activity activity, Guid id)
        {

            try
            {
                var base64String = m_DataCache.Get<string>(id.ToString());
                var buffer = Convert.FromBase64String(base64String);
                using (var memory = new MemoryStream(buffer))
                {
                    return Activity.Load(memory, activity);
                }
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Error while loading activity from cache. Id:[{0}]", id).Exception(exception));
                throw;
            }
        }
    }
}
