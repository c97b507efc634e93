using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// Contains a Collection of <see cref="IPersistenceBehaviour"/>s. It also ensures the 
    /// proper events on the DevForce <see cref="PersistenceManager"/> are handled before
    /// passing it to the collection of personalized <see cref="IPersistenceBehaviour"/>s
    /// </summary>
    public class PersistenceBehaviourCollection : IPersistenceBehaviourCollection
    {
        private List<IPersistenceBehaviour> m_Behaviours = new List<IPersistenceBehaviour>();
        private PersistenceManager m_PersistenceManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="PersistenceBehaviourCollection"/> class.
        /// </summary>
        /// <param name="persistenceManager">The persistence manager.</param>
        /// <param name="messagebox">The messagebox.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public PersistenceBehaviourCollection(PersistenceManager persistenceManager, IMessageBoxService messagebox, IEventAggregator eventAggregator)
        {
            m_PersistenceManager = persistenceManager;

            m_PersistenceManager.Saving += OnPersistenceManagerSaving;
            m_PersistenceManager.Saved += OnPersistenceManagerSaved;
            m_PersistenceManager.PersistenceServerError += OnPersistenceManagerPersistenceServerError;

            ConfigureDefaultBehaviours(messagebox, eventAggregator);
        }

        /// <summary>
        /// Configures the default behaviours.
        /// </summary>
        /// <param name="messagebox">The messagebox.</param>
        protected virtual void ConfigureDefaultBehaviours(IMessageBoxService messagebox, IEventAggregator eventAggregator)
        {
            Attach(new CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController.CallBeforeSavePersistenceBehaviour());
            Attach(new CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController.DefaultSaveErrorBehaviour(messagebox, eventAggregator));
            Attach(new CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController.ConcurrencyFailureBehaviour(m_PersistenceManager));
        }

        /// <summary>
        /// PersistenceManager signals Save exception.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="FensaFen.Persistence.PersistenceServerErrorEventArgs"/> instance containing the event data.</param>
        private void OnPersistenceManagerPersistenceServerError(object sender, PersistenceServerErrorEventArgs e)
        {
            e.Handled = CallErrorHandlers(e.Exception);
        }

        /// <summary>
        /// PersistenceManager signals after Save that Save was successful. Due to the DevForce Save architecture, this will be fired
        /// once per Save operation, even if an exception was thrown while handling the results of the Save. We therefore need to check
        /// the Data to determine if the Save actually did what it was supposed to.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="FensaFen.Persistence.EntitySavedEventArgs"/> instance containing the event data.</param>
        private void OnPersistenceManagerSaved(object sender, EntitySavedEventArgs e)
        {
            CallSaveSuccessBehaviours(e);
        }

        /// <summary>
        /// PersistenceManager signals Save will be called.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="FensaFen.Persistence.EntitySavingEventArgs"/> instance containing the event data.</param>
        private void OnPersistenceManagerSaving(object sender, EntitySavingEventArgs e)
        {
            CallBeforeSaveBehaviours(e);
            CallValidationBehaviours(e);
        }

        /// <summary>
        /// Calls the error handlers.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <returns>True if Handled.</returns>
        private bool CallErrorHandlers(System.Exception exception)
        {
            foreach (var behaviour in m_Behaviours.OfType<ISaveFailedBehaviour>())
            {
                bool handled = false;
                behaviour.HandleFailure(exception, ref handled);

                if (handled)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Calls the save success behaviours.
        /// </summary>
        /// <param name="args">The <see cref="FensaFen.Persistence.EntitySavedEventArgs"/> instance containing the event data.</param>
        private void CallSaveSuccessBehaviours(EntitySavedEventArgs args)
        {
            foreach (var entity in args.Entities)
            {
                foreach (var successBehaviour in m_Behaviours.OfType<ISaveSuccessBehaviour>())
                {
                    successBehaviour.SuccessfulSave(entity);
                }
            }
        }

        /// <summary>
        /// Calls the before save behaviours.
        /// </summary>
        /// <param name="args">The <see cref="FensaFen.Persistence.EntitySavingEventArgs"/> instance containing the event data.</param>
        private void CallBeforeSaveBehaviours(EntitySavingEventArgs args)
        {
            foreach (var entity in args.Entities)
            {
                foreach (var beforeSaveBehaviour in m_Behaviours.OfType<IBeforeSaveBehaviour>())
                {
                    beforeSaveBehaviour.BeforeSaveHandler(entity);
                }
            }
        }

        /// <summary>
        /// Calls the validation behaviours and cancels save on invalid entities.
        /// </summary>
        /// <param name="args">The <see cref="FensaFen.Persistence.EntitySavingEventArgs"/> instance containing the event data.</param>
        private void CallValidationBehaviours(EntitySavingEventArgs args)
        {
            List<IFailedValidationResult> allValidationResults = new List<IFailedValidationResult>();
            foreach (var entity in args.Entities)
            {
                var appropriateBehaviours = m_Behaviours.OfType<IValidationBehaviour>().Where(b => b.CanValidate(entity.GetType()));

                foreach (var validationbehaviour in appropriateBehaviours)
                {
                    allValidationResults.AddRange(validationbehaviour.Validate(entity));
                }
            }
            if (allValidationResults.Count == 0)
            {
                return;
            }
            args.Cancel = true;
            ShowValidationResults(allValidationResults);                
        }

        /// <summary>
        /// Shows the validation results.
        /// </summary>
        /// <param name="results">The results.</param>
        private void ShowValidationResults(IEnumerable<IFailedValidationResult> results)
        {
            var vrDialog = new ValidationResultsDialog();
            vrDialog.SetValidationResults(results);
            vrDialog.ShowDialog();
        }

        #region Behaviour Management Methods

        /// <summary>
        /// Attaches the specified before save behaviour.
        /// </summary>
        /// <param name="behaviour">The before save behaviour.</param>
        public void Attach(IBeforeSaveBehaviour behaviour)
        {
            m_Behaviours.Insert(0, behaviour);
        }

        /// <summary>
        /// Attaches the specified validation behaviour.
        /// </summary>
        /// <param name="behaviour">The behaviour.</param>
        public void Attach(IValidationBehaviour behaviour)
        {
            m_Behaviours.Insert(0, behaviour);
        }

        /// <summary>
        /// Attaches the specified save failed behaviour.
        /// </summary>
        /// <param name="behaviour">The behaviour.</param>
        public void Attach(ISaveFailedBehaviour behaviour)
        {
            m_Behaviours.Insert(0, behaviour);
        }

        /// <summary>
        /// Attaches the specified save success behaviour.
        /// </summary>
        /// <param name="behaviour">The behaviour.</param>
        public void Attach(ISaveSuccessBehaviour behaviour)
        {
            m_Behaviours.Insert(0, behaviour);
        }

        /// <summary>
        /// Detaches the specified behaviour.
        /// </summary>
        /// <param name="behaviour">The behaviour.</param>
        public void Detach(IPersistenceBehaviour behaviour)
        {
            if (m_Behaviours.Contains(behaviour))
            {
                m_Behaviours.Remove(behaviour);
            }
        }

        /// <summary>
        /// Detaches all behaviours of a particular type.
        /// </summary>
        /// <typeparam name="TPersistenceBehaviour">Type of Behaviour.</typeparam>
        public void DetachAll<TPersistenceBehaviour>() where TPersistenceBehaviour : IPersistenceBehaviour
        {
            foreach (var behaviour in m_Behaviours.OfType<TPersistenceBehaviour>().ToArray())
            {
                m_Behaviours.Remove(behaviour);
            }
        }

        /// <summary>
        /// Detaches all behaviours.
        /// </summary>
        public void DetachAll()
        {
            foreach (var behaviours in m_Behaviours.ToArray())
            {
                m_Behaviours.Remove(behaviours);
            }
        }

        #endregion

        #region IEnumerable<IPresistenceBehaviour> Members

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<IPersistenceBehaviour> GetEnumerator()
        {
            foreach (var behaviours in m_Behaviours)
            {
                yield return behaviours;
            }

        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
        /// </returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
