using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider
{
    public class PredictiveTextProvider<TEntityType> : IPredictiveTextProvider
        where TEntityType : Entity
    {
        private Guid m_LastQueryId;
        private string m_DisplayColumnName;
        private int m_MaxLength;
        public IPersistenceController Manager { get; private set; }
        public Func<string, IEntityQuery> QueryProvider { get; set; }
        public IPredictiveTextControlManager ControlManager { get; private set; }


        /// <summary>
        /// Typically used for masking, requires pure (non-Dev Express) event.
        /// </summary>
        public Func<string, bool> MaskingCallback { get; private set; }

        /// <summary>
        /// Typically used for validation, requires pure (non-Dev Express) event.
        /// </summary>
        public Func<string, bool> ValidatingCallback { get; private set; }

        /// <summary>
        /// Use this field when all you need is a query that includes all of the predictive text values.
        /// When <see cref="QueryProvider"/> exists, it overrides the value of <see cref="EntityQuery"/> and is
        /// used instead.
        /// This field is useful when text sense is used only to show what values are available in a table.
        /// This field can be used when <see cref="QueryProvider"/> is set up to return all available values
        /// (in which case - this field is not used at all). Or when entire table's contents need to be returned,
        /// regardless of user's input.
        /// </summary>
        /// <remarks>
        /// Set this field to specify a static query instead of using a func that provides a dynamic query (i.e.
        /// one that changes depending on the input user has provided).
        /// Also use this field (instead of <see cref="QueryProvider"/>), when using LookUp edit. This can be
        /// assumed that in this situation you have a static list of values that need to be loaded at a once.
        /// Repository item has use cases when set of available values changes. 
        /// This query is cached for a period of time (<see cref="PersistenceController(global::FensaFen.Persistence.PersistenceManager)"/>
        /// </remarks>
        public IEntityQuery EntityQuery { get; set; }

        /// <summary>
        /// Does the actual querying of the backing datastore. This is different from the similar MRUEdit version in that we have a control
        /// for each row so we can keep the datastore queries on their own (it also means multiple grids are safer to work with this).
        /// </summary>
        public void QueryForMruList(string queryText)
        {
            var query = QueryProvider != null ? QueryProvider(queryText) : EntityQuery;
            m_LastQueryId = Guid.NewGuid();
            Manager.FetchEntitiesAsync<TEntityType>(query, m_LastQueryId, OnFetchSuccess, OnFetchFail);
        }

        public void QueryForMruList()
        {
            m_LastQueryId = Guid.NewGuid();
            Manager.FetchEntitiesAsync<TEntityType>(EntityQuery, m_LastQueryId, OnFetchSuccess, OnFetchFail);
        }

        /// <remarks>
        /// You can call this from the block using the activation or you can set up DI to handle this - the choice is yours.
        /// </remarks>
        public void SetupForPredictiveText(Control control, IPersistenceController persistenceController, string displayColumnName, int maxLength, Func<string, IEntityQuery> queryProvider)
        {
            SetupForPredictiveText(persistenceController, displayColumnName, maxLength, queryProvider);
            ManageControl(control);
        }

        public void SetupForPredictiveText(IPersistenceController persistenceController, string displayColumnName, int maxLength, Func<string, IEntityQuery> queryProvider)
        {
            Manager = persistenceController;
            m_DisplayColumnName = displayColumnName;
            m_MaxLength = maxLength;

            QueryProvider = queryProvider;
        }

        public void SetupForPredictiveText(IPersistenceController persistenceController, string displayColumnName, int maxLength, IEntityQuery query)
        {
            Manager = persistenceController;
            m_DisplayColumnName = displayColumnName;
            m_MaxLength = maxLength;
            EntityQuery = query;
        }

        [DebuggerStepThrough]
        public void TearDown()
        {
            try
            {
                Manager = null;
                if (ControlManager != null)
                {
                    ControlManager.TearDown();
                    ControlManager = null;
                }
            }
            catch(Exception)
            {
                // block this from getting top handler - more trouble than itś worth at the moment as
                // we have 4 detachment mechanisms in place for DevForce binding
            }
        }


        public void ManageControl(object control)
        {
            if (control is MRUEdit)
            {
                ControlManager = new MruEditManager<TEntityType>();
            }
            
            else if (control is RepositoryItemMRUEdit)
            {
                ControlManager = new RepositoryItemMruEditManager<TEntityType>();
            }
            
            else if (control is ComboBoxEdit)
            {
                ControlManager = new ComboBoxEditManager<TEntityType>();
            }

            else if (control is LookUpEdit)
            {
                ControlManager = new LookUpEditManager();
            }

            else if (control is RepositoryItemLookUpEdit)
            {
                ControlManager = new RepositoryItemLookupEditManager();
            }

            if (ControlManager!=null)
            {
                ControlManager.ManageControl(control, this, m_MaxLength, m_DisplayColumnName);
            }
        }

        public void SetInteractiveMaskingCallback(Func<string, bool> maskingCallback)
        {
            MaskingCallback = maskingCallback;
        }

        public void SetValidatingCallback(Func<string, bool> validatingCallback)
        {
            ValidatingCallback = validatingCallback;
        }


        #region Callbacks
        private void OnFetchFail(Exception error, Guid marker)
        {
            // do nothing
        }

        private void OnFetchSuccess(IList entities, Guid marker)
        {
            if (marker!=m_LastQueryId)
            {
                // this is not from the last query, so ignore it
                return;
            }

            if (entities.Count > 0 && ControlManager != null)
            {
                ControlManager.UpdatePredictiveTextSuggestions(entities);
            }
        }
        #endregion

    }
}
