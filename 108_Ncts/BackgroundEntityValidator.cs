/*
 * Validates a business object in the background each time it reports a modification, working on a
 * copy so the live object is never read from the worker thread. Each run clears a private
 * PersistenceManager, restores the object's cached entities into it, copies party details and item
 * properties across by hand, then runs ValidateThis on the copy in a BackgroundWorker. A change
 * that arrives during a run cancels that run and is remembered, and the completion handler starts
 * the remembered object, so only the latest pending change is validated. ValidationStarted and
 * ValidationFinished are posted back to the SynchronizationContext captured in the constructor.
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
using Guard = CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.Client.Ncts
{
    internal class BackgroundEntityValidator
    {
        private readonly BackgroundWorker m_BackgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Used only by UnbindEvents, to note a failed unbind.
        /// </summary>
        private ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(BackgroundEntityValidator));

        public event EventHandler ValidationStarted;
        public event EventHandler<ValidationFinishedEventArgs> ValidationFinished;

        /// <summary>
        /// Argument handed from StartValidation to BackgroundWorkerDoWork through RunWorkerAsync;
        /// TargetEntity is the restored copy, not the caller's object.
        /// </summary>
        private class BackgroundOperationArgs
        {
            public IValidatableBusinessObject TargetEntity { get; set; }
            public SynchronizationContext SyncContext { get; set; }
        }

        /// <summary>
        /// Private cache that holds the copy being validated; it is cleared and refilled at the
        /// start of every run.
        /// </summary>
        private PersistenceManager m_PersistenceManager;
        private SynchronizationContext m_SyncContext;
        /// <summary>
        /// Object to validate once the current run ends; set when a modification arrives while the
        /// worker is busy, and each new arrival overwrites it, so at most one change waits.
        /// </summary>
        private IValidatableBusinessObject m_NextValidatedObject;

        /// <summary>
        /// The target is prepared and subscribed to here, but nothing is validated until its first
        /// BusinessObjectModified event; a null target fails the guard.
        /// </summary>
        public BackgroundEntityValidator(IValidatableBusinessObject target)
        {
            Guard.Check.ArgumentNotNull(target, "target");

            SetupBackgroundPersistenceManager();
            target.SetupForValidation();
            target.BusinessObjectModified += TargetBusinessObjectModified;

            m_BackgroundWorker.DoWork += BackgroundWorkerDoWork;
            m_BackgroundWorker.RunWorkerCompleted += BackgroundWorkerRunWorkerCompleted;
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            // Captured on the constructing thread; if there is none, ValidationStarted fires on
            // the worker thread and ValidationFinished is never raised.
            m_SyncContext = SynchronizationContext.Current;
        }

        private void SetupBackgroundPersistenceManager()
        {
            m_PersistenceManager = new PersistenceManager(false);
            // Both handlers throw InvalidOperationException, so any save or fetch attempted
            // through this private manager fails.
            m_PersistenceManager.Saving += (o, e) => { throw new InvalidOperationException("BackgroundValidator is readonly changes cannot be saved"); };
            m_PersistenceManager.Fetching += (o, e) => { throw new InvalidOperationException("BackgroundValidator should not fetch data"); };
        }

        private void TargetBusinessObjectModified(object sender, PropertyChangedEventArgs arg2)
        {
            // Modifications from a sender that is not validatable are ignored.
            var targetEntity = sender as IValidatableBusinessObject;
            if (targetEntity == null)
            {
                return;
            }
            StartValidation(targetEntity);
        }

        private void StartValidation(IValidatableBusinessObject originalObject)
        {
            // Cleared first so that a call from the completion handler uses up the queued object
            // instead of queuing it again.
            m_NextValidatedObject = null;
            // While a run is active the object is queued and the run cancelled;
            // BackgroundWorkerRunWorkerCompleted then calls back in here, when IsBusy is false.
            if (m_BackgroundWorker.IsBusy)
            {
                m_NextValidatedObject = originalObject;
                m_BackgroundWorker.CancelAsync();
                return;
            }

            m_PersistenceManager.Clear();
            RestoreStrategy strategy = new RestoreStrategy(true, false, MergeStrategy.OverwriteChangesWithoutWarning);
            // Conflicts are overwritten without warning, so the copy takes the values the original
            // holds in memory.
            m_PersistenceManager.RestoreEntitySet(originalObject.GetAllCachedEntities(), strategy);

            // The copy is found by the original's primary key, so this cast needs every validated
            // object to be an Entity whose key is among the restored entities.
            var cachedObject = (IValidatableBusinessObject)m_PersistenceManager.GetEntity(((Entity)originalObject).PrimaryKey);
            // Only these three types get values copied by hand; any other type is validated with
            // just what the restore brought over.
            if (originalObject is Declaration)
            {
                UpdateDeclarationItemWithNonDataRowBasedvalues(originalObject as Declaration, cachedObject as Declaration);

            }
            else if (originalObject is NctsDeclaration)
            {
                UpdateDeclarationItemWithNonDataRowBasedvalues(originalObject as NctsDeclaration, cachedObject as NctsDeclaration);
            }
            else if (originalObject is NctsArrival)
            {
                UpdateArrivalWithNonDataRowBasedvalues(originalObject as NctsArrival, cachedObject as NctsArrival);
            }
            m_BackgroundWorker.RunWorkerAsync(new BackgroundOperationArgs { SyncContext = SynchronizationContext.Current, TargetEntity = cachedObject });
        }

        private void UpdateArrivalWithNonDataRowBasedvalues(NctsArrival originalObject, NctsArrival target)
        {
            CopyEditablePartyDetails(originalObject.DestinationParty, target.DestinationParty);
        }

        /// <summary>
        /// Copies the header consignee, consignor and principal parties, then each item's consignor
        /// and consignee, pairing items by ItemNumber.
        /// </summary>
        private static void UpdateDeclarationItemWithNonDataRowBasedvalues(NctsDeclaration originalObject, NctsDeclaration target)
        {
            CopyEditablePartyDetails(originalObject.NctsDeclarationHeader.ConsigneeParty, target.NctsDeclarationHeader.ConsigneeParty);
            CopyEditablePartyDetails(originalObject.NctsDeclarationHeader.ConsignorParty, target.NctsDeclarationHeader.ConsignorParty);
            CopyEditablePartyDetails(originalObject.NctsDeclarationHeader.PrincipalParty, target.NctsDeclarationHeader.PrincipalParty);

            foreach (var item in originalObject.NctsDeclarationHeader.NctsDeclarationItems)
            {
                int itemNo = item.ItemNumber;
                // An item missing from the copy yields null here and is skipped; with duplicate
                // item numbers the first match receives the values.
                var targetItem = target.NctsDeclarationHeader.NctsDeclarationItems.Where(i => i.ItemNumber == itemNo).DefaultIfEmpty(null).FirstOrDefault();
                if (targetItem != null)
                {
                    CopyEditablePartyDetails(item.ConsignorParty, targetItem.ConsignorParty);
                    CopyEditablePartyDetails(item.ConsigneeParty, targetItem.ConsigneeParty);
                }
            }
        }

        /// <summary>
        /// Copies eight address and identity fields one at a time; both parties must be non-null.
        /// </summary>
        private static void CopyEditablePartyDetails(IEditablePartyDetails partyToCopyFrom, IEditablePartyDetails partyToCopyTo)
        {
            partyToCopyTo.Account = partyToCopyFrom.Account;
            partyToCopyTo.City = partyToCopyFrom.City;
            partyToCopyTo.Country = partyToCopyFrom.Country;
            partyToCopyTo.Name = partyToCopyFrom.Name;
            partyToCopyTo.PostCode = partyToCopyFrom.PostCode;
            partyToCopyTo.ShortCode = partyToCopyFrom.ShortCode;
            partyToCopyTo.Street = partyToCopyFrom.Street;
            partyToCopyTo.TraderIdentityNumber = partyToCopyFrom.TraderIdentityNumber;
        }

        /// <summary>
        /// Each SAD item in the copy is matched by ItemNumber and pulls its non-bindable properties
        /// from the original item.
        /// </summary>
        private static void UpdateDeclarationItemWithNonDataRowBasedvalues(Declaration originalObject, Declaration target)
        {
            foreach (var item in originalObject.SadHeader.DeclarationItems)
            {
                var itemNo = item.ItemNumber;
                // First throws InvalidOperationException when the copy has no item with this
                // number, which stops StartValidation before the worker starts.
                target.SadHeader.DeclarationItems.Where(i => i.ItemNumber == itemNo).First().UpdateNonBindablePropertiesFromItem(item);
            }
        }

        /// <summary>
        /// Runs on the worker thread.
        /// </summary>
        private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundOperationArgs args = (BackgroundOperationArgs)e.Argument;
            if (m_SyncContext != null)
            {
                m_SyncContext.Post(o => OnValidationStarted(), null);
            }
            else
            {
                OnValidationStarted();
            }

            BackgroundWorker worker = (BackgroundWorker)sender;
            List<IFailedValidationResult> failedValidationResults = new List<IFailedValidationResult>();
            // Cancellation is checked only after a result is added, so a validation that yields no
            // failures always runs to its end.
            foreach (var result in args.TargetEntity.ValidateThis())
            {
                failedValidationResults.Add(result);
                if (worker.CancellationPending)
                {
                    break;
                }
            }

            // A cancelled run reports nothing, and the queued run that follows reports instead;
            // without a captured context the results are dropped.
            if (!worker.CancellationPending && m_SyncContext != null)
            {
                m_SyncContext.Post(o =>
                                       {
                                           OnValidationFinished(failedValidationResults);
                                       }, null);

            }
        }

        /// <summary>
        /// Runs after DoWork ends, whether or not it was cancelled, and starts any object queued by
        /// StartValidation.
        /// </summary>
        private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_NextValidatedObject != null)
            {
                StartValidation(m_NextValidatedObject);
            }
        }



        /// <summary>
        /// Cancels only the current run; an object already queued is still validated when that run
        /// completes.
        /// </summary>
        public void CancelValidationAsync(object userState)
        {
            m_BackgroundWorker.CancelAsync();
        }

        public void CancelValidationAsync(object userState, CYRETIXBusinessObject cyretixBusinessObject)
        {
            m_BackgroundWorker.CancelAsync();

            // The queued object is dropped only when it is the same instance as the one given, so
            // a queued change to another object survives.
            if (ReferenceEquals(cyretixBusinessObject, m_NextValidatedObject))
            {
                m_NextValidatedObject = null;
            }
        }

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
                ValidationFinished(this, new ValidationFinishedEventArgs { ValidationResults = validationResults });
            }
        }

        /// <summary>
        /// Detaches every subscriber of both events through component-model event descriptors; any
        /// exception is logged at Info level and swallowed, which leaves the handlers not yet
        /// removed still attached.
        /// </summary>
        public void UnbindEvents()
        {
            try
            {
                if (ValidationFinished != null)
                {
                    foreach (Delegate del in ValidationFinished.GetInvocationList())
                    {
                        // Find with ignoreCase set to true looks up the event by its name.
                        var descriptor = TypeDescriptor.GetEvents((object)this).Find("ValidationFinished", true);
                        if (descriptor != null)
                        {
                            descriptor.RemoveEventHandler(this, del);
                        }
                    }
                }
                if (ValidationStarted != null)
                {
                    foreach (Delegate del in ValidationStarted.GetInvocationList())
                    {
                        var descriptor = TypeDescriptor.GetEvents((object)this).Find("ValidationStarted", true);
                        if (descriptor != null)
                        {
                            descriptor.RemoveEventHandler(this, del);
                        }
                    }
                }
            }
            catch (Exception)
            {
                m_Logger.Info("Unable to unbind Background Entity Validator");
            }
        }
    }
}
