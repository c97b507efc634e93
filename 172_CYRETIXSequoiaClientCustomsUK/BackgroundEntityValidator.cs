/*
 * Validates a business object off the UI thread each time it reports a modification. The modified
 * object's cached entities are restored into a private PersistenceManager whose saving and
 * fetching both throw, and the matching entity is fetched from it by primary key. For a
 * Declaration, header and item values are then copied across from the original, and ValidateThis
 * runs on a BackgroundWorker. If a run is in progress, the newest modified object is parked and
 * the run is cancelled; the completion handler then starts again with it. ValidationStarted and
 * ValidationFinished are raised through the SynchronizationContext captured in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;
using DevExpress.Utils;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    public class BackgroundEntityValidator
    {
        /// <summary>
        /// There is a single worker, so at most one validation runs at once; the pending-object
        /// logic in StartValidation depends on this.
        /// </summary>
        private readonly BackgroundWorker m_BackgroundWorker = new BackgroundWorker();

        #region Logger
        private ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(BackgroundEntityValidator));
        #endregion
        
        private PersistenceManager m_PersistenceManager;
        /// <summary>
        /// This is captured in the constructor, so the validator should be created on the thread
        /// that must receive its events. When it is null, ValidationStarted fires on the worker
        /// thread and ValidationFinished is never raised.
        /// </summary>
        private SynchronizationContext m_SyncContext;
        /// <summary>
        /// This holds the newest object modified while a run was busy. Later modifications
        /// overwrite earlier ones, so after A, B and C during one run, only C is validated next.
        /// </summary>
        private IValidatableBusinessObject m_NextValidatedObject;
        private readonly IValidatableBusinessObject m_Target;
        

        public BackgroundEntityValidator(IValidatableBusinessObject target)
        {
            CYRETIX.Common.Guard.Check.ArgumentNotNull(target, "target");

            m_Target = target;

            SetupBackgroundPersistenceManager();

            target.SetupForValidation();
            target.BusinessObjectModified += TargetBusinessObjectModified;
            
            m_BackgroundWorker.DoWork += BackgroundWorkerDoWork;
            m_BackgroundWorker.RunWorkerCompleted += BackgroundWorkerRunWorkerCompleted;
            m_BackgroundWorker.WorkerSupportsCancellation = true;

            m_SyncContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// Each call adds one more subscription, as event handlers are not deduplicated;
        /// PauseValidation removes one.
        /// </summary>
        public void RestartValidation()
        {
            m_Target.BusinessObjectModified += TargetBusinessObjectModified;
        }

        public void PauseValidation()
        {
            m_Target.BusinessObjectModified -= TargetBusinessObjectModified;
        }

        void SetupBackgroundPersistenceManager()
        {
            m_PersistenceManager = new PersistenceManager(false);

            // Both handlers throw InvalidOperationException, so the manager only ever holds
            // entities restored into it and any save or fetch through it fails.
            m_PersistenceManager.Saving +=
                (o, e) => { throw new InvalidOperationException("BackgroundValidator is readonly changes cannot be saved"); };
            m_PersistenceManager.Fetching +=
                (o, e) => { throw new InvalidOperationException("BackgroundValidator should not fetch data"); };
        }

        private void TargetBusinessObjectModified(object sender, PropertyChangedEventArgs arg2)
        {
            var originalEntity = sender as IValidatableBusinessObject;

            // Modifications raised with a sender that is not an IValidatableBusinessObject start
            // no validation.
            if (originalEntity == null) return;

            StartValidation(originalEntity);
        }

        void StartValidation(IValidatableBusinessObject originalObject)
        {
            // This is cleared on every call so a pending object is consumed once: a call that
            // actually starts a run leaves nothing for the completion handler to restart.
            m_NextValidatedObject = null;

            if (m_BackgroundWorker.IsBusy)
            {
                m_NextValidatedObject = originalObject;
                // Cancellation is only requested here; the completion handler picks up
                // m_NextValidatedObject once the running validation stops.
                m_BackgroundWorker.CancelAsync();

                return;
            }

            // The previous snapshot is dropped before the current object's cached entities are
            // restored, so each run sees only the latest state.
            m_PersistenceManager.Clear();
            var restoreStrategy = new RestoreStrategy(includeFailedEntities: true, apply: false,
                                                      mergeStrategy: MergeStrategy.PreserveChangesIgnoreOriginals);
            m_PersistenceManager.RestoreEntitySet(originalObject.GetAllCachedEntities(), restoreStrategy);
            
            // Both casts assume the original is an Entity and the entity found under its key
            // implements IValidatableBusinessObject. Otherwise InvalidCastException is thrown on
            // the calling thread.
            var targetEntity = (IValidatableBusinessObject)m_PersistenceManager.GetEntity(((Entity)originalObject).PrimaryKey);
            //Retrieve items from DataRow first as we cannot retrieve entity references via key values only
            if (originalObject is Declaration)
            {
                UpdateDeclarationItemWithNonDataRowBasedvalues(originalObject as Declaration, targetEntity as Declaration);
                UpdateSadHeaderWithNonDataRowBasedValues(originalObject as Declaration, targetEntity as Declaration);
            }
            
            m_BackgroundWorker.RunWorkerAsync( new BackgroundOperationArgs { SyncContext = SynchronizationContext.Current, TargetEntity = targetEntity });
        }

        private void UpdateSadHeaderWithNonDataRowBasedValues(Declaration originalObject, Declaration target)
        {
            target.SadHeader.UpdateNonBindablePropertiesFromHeader(originalObject.SadHeader);
        }

        /// <summary>
        /// Items are paired by ItemNumber. An original item with no match in the copy is skipped,
        /// and with duplicate numbers the first match in the copy receives the values.
        /// </summary>
        private static void UpdateDeclarationItemWithNonDataRowBasedvalues(Declaration originalObject, Declaration target)
        {
            foreach (DeclarationItem orginalDeclarationItem in originalObject.SadHeader.DeclarationItems)
            {
                int itemNo = orginalDeclarationItem.ItemNumber;

                DeclarationItem declarationItem =
                    target.SadHeader.DeclarationItems.Where(item => item.ItemNumber == itemNo).FirstOrDefault
                        ();

                if (declarationItem != null)
                {
                    declarationItem.UpdateNonBindablePropertiesFromItem(orginalDeclarationItem);
                }
            }
        }


        void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var arg = (BackgroundOperationArgs)e.Argument;
            if (m_SyncContext != null)
            {
                m_SyncContext.Post(o => OnValidationStarted(), null);
            }
            else
            {
                OnValidationStarted();
            }

            var worker = (BackgroundWorker) sender;
            var failedValidationResults = new List<IFailedValidationResult>();

            // Cancellation is checked only after a failed result has been added, so a run that
            // yields no failures runs to the end even when cancelled.
            foreach (var result in arg.TargetEntity.ValidateThis())
            {
                failedValidationResults.Add(result);
                if (worker.CancellationPending)
                {
                    break;
                }   
            }

            // A cancelled run raises no ValidationFinished, so listeners only ever receive results
            // of runs that were not cancelled.
            if (!worker.CancellationPending && m_SyncContext != null)
            {
                m_SyncContext.Post(o => OnValidationFinished(failedValidationResults), null);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the context that was current at RunWorkerAsync, which is
        /// where the restart for the parked object happens.
        /// </summary>
        void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_NextValidatedObject != null)
            {
                StartValidation(m_NextValidatedObject);
            }
        }

        public void CancelValidationAsync(object userState)
        {
            // The parked object is left in place, so the completion handler still starts a run for
            // it.
            m_BackgroundWorker.CancelAsync();
        }

        public void CancelValidationAsync(object userState, CYRETIXBusinessObject cyretixBusinessObject)
        {
            m_BackgroundWorker.CancelAsync();

            // The comparison is by reference; the restart is dropped only when the given object is
            // the parked one.
            if (cyretixBusinessObject == m_NextValidatedObject)
            {
                m_NextValidatedObject = null;
            }
        }

        public event EventHandler ValidationStarted;
        public event EventHandler<ValidationFinishedEventArgs> ValidationFinished;

        protected virtual void OnValidationStarted()
        {
            if (ValidationStarted != null)
            {
                ValidationStarted(this, new EventArgs());
            }
        }

        protected virtual void OnValidationFinished(IEnumerable<IFailedValidationResult> validationResults)
        {
            if (ValidationFinished != null)
            {
                ValidationFinished(this, new ValidationFinishedEventArgs {ValidationResults = validationResults} );
            }
        }

        /// <summary>
        /// Removes every handler of both events through TypeDescriptor event descriptors; any
        /// exception is logged at Info level and swallowed.
        /// </summary>
        public void UnbindEvents()
        {

            try
            {
                //To be on safe side wrap it in try catch,
                //its not possible that these events will be handled as may have already been explicitly removed
                if (ValidationFinished != null)
                {
                    foreach (Delegate del in ValidationFinished.GetInvocationList())
                    {
                        EventDescriptor eventInfo = TypeDescriptor.GetEvents(this).Find("ValidationFinished", true);
                        if (eventInfo != null)
                        {
                            eventInfo.RemoveEventHandler(this, del);
                        }
                    }
                }

                if (ValidationStarted != null)
                {
                    foreach (Delegate del in ValidationStarted.GetInvocationList())
                    {
                        EventDescriptor eventInfo = TypeDescriptor.GetEvents(this).Find("ValidationStarted", true);
                        if (eventInfo != null)
                        {
                            eventInfo.RemoveEventHandler(this, del);
                        }

                    }
                }
            }
            catch (Exception)
            {
                m_Logger.Info("Unable to unbind Background Entity Validator");
            }
            
        }

        class BackgroundOperationArgs
        {
            public IValidatableBusinessObject TargetEntity { get; set; }
            public SynchronizationContext SyncContext { get; set; }
        }
    }

    public class ValidationFinishedEventArgs : EventArgs
    {
        public IEnumerable<IFailedValidationResult> ValidationResults { get; set; }
    }
}
