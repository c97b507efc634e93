using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;

using CYRETIX.Common.Winforms;

using CYRETIX.Sequoia.Common.Domain.Entities;

using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Query;

using System.Threading;

namespace CYRETIX.Sequoia.Client.Infrastructure.PredictiveText
{
    /// <summary>
    /// The SequoiaEntityPredictiveTextProvider
    /// </summary>
    public class SequoiaEntityPredictiveTextProvider : ISequoiaEntityPredictiveTextProvider
    {
        /// <summary>
        /// The Logger
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The m_LastQueryId
        /// </summary>
        private Guid m_LastQueryId;

        /// <summary>
        /// The m_DisplayColumnName
        /// </summary>
        private string m_DisplayColumnName;

        /// <summary>
        /// The m_MaxLength
        /// </summary>
        private int m_MaxLength;

        /// <summary>
        /// The m_EntitiesProvider
        /// </summary>
        private Func<string, IEnumerable<ISequoiaEntity>> m_EntitiesProvider;

        /// <summary>
        /// Gets the ControlManager
        /// </summary>
        public ISequoiaEntityPredictiveTextControlManager ControlManager { get; private set; }

        public Func<string, bool> MaskingCallback { get; private set; }

        public Func<string, bool> ValidatingCallback { get; private set; }

        public IEntityQuery EntityQuery { get; set; }

        /// <summary>
        /// Queries the database to build a predictive text suggestion list
        /// </summary>
        /// <param name="queryText">The QueryText</param>
        public void QueryForSuggestionList(string queryText)
        {
            m_LastQueryId = Guid.NewGuid();

            ThreadPool.QueueUserWorkItem(FetchAsync, new FetchAsyncArgs { QueryId = m_LastQueryId, QueryText = queryText });
        }

        /// <summary>
        /// Receiver for the asynchronous operation
        /// </summary>
        /// <param name="state">The state<see cref="object"/></param>
        private void FetchAsync(object state)
        {
            var args = state as FetchAsyncArgs;

            if (state == null)
            {
                Logger.Debug(x => x.Message("FetchAsync state is null"));
                return;
            }

            if (args == null)
            {
                Logger.Debug(x => x.Message("FetchAsync args is null - actual type is {0}", state.GetType().ToString()));
                return;
            }

            IEnumerable<ISequoiaEntity> entities;

            try
            {
                entities = m_EntitiesProvider(args.QueryText);
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("FetchAsync entity fetch failed: {0}", ex.ToString()));
                return;
            }

            if (args.QueryId != m_LastQueryId)
            {
                return;
            }

            ControlManager.UpdatePredictiveTextSuggestions(entities);
        }

        /// <summary>
        /// Queries the database to build a predictive text suggestion list
        /// </summary>
        public void QueryForSuggestionList()
        {
            m_LastQueryId = Guid.NewGuid();

            ThreadPool.QueueUserWorkItem(FetchAsync, new FetchAsyncArgs { QueryId = m_LastQueryId, QueryText = string.Empty });
        }

        /// <summary>
        /// The SetupForPredictiveText
        /// </summary>
        /// <param name="displayColumnName">The displayColumnName<see cref="string"/></param>
        /// <param name="maxLength">The maxLength<see cref="int"/></param>
        /// <param name="entitiesProvider">The entitiesProvider<see cref="Func{string, IEnumerable{ISequoiaEntity}}"/></param>
        public void SetupForPredictiveText(string displayColumnName, int maxLength, Func<string, IEnumerable<ISequoiaEntity>> entitiesProvider)
                {
            m_DisplayColumnName = displayColumnName;

            m_MaxLength = maxLength;
                    m_EntitiesProvider = entitiesProvider;

        }

        /// <summary>
        /// The TearDown
        /// </summary>
        [DebuggerStepThrough]
        public void TearDown()
                {
            try
            {
                ControlManager.TearDown();
            }
            catch(Exception)
            {
                // None to do on close
                        }
        }

        /// <summary>
        /// The ManageControl
        /// </summary>
        /// <param name="control">The control<see cref="object"/></param>
        public void ManageControl(object control)
        {
            if (control is DevExpress.XtraEditors.ComboBoxEdit)
            {
                ControlManager = new SequoiaEntityComboBoxEditManager();
            }

            if (ControlManager != null)
            {
                ControlManager.ManageControl(control, this, m_MaxLength, m_DisplayColumnName);
            }
        }

        /// <summary>
        /// The SetInteractiveMaskingCallback
        /// </summary>
        /// <param name="maskingCallback">The maskingCallback<see cref="Func{string, bool}"/></param>
        public void SetInteractiveMaskingCallback(Func<string, bool> maskingCallback)
            {
            MaskingCallback = maskingCallback;
        }

        /// <summary>
        /// The SetValidatingCallback
        /// </summary>
        /// <param name="validatingCallback">The validatingCallback<see cref="Func{string, bool}"/></param>
        public void SetValidatingCallback(Func<string, bool> validatingCallback)
        {
            this.ValidatingCallback = validatingCallback;
        }

        private class FetchAsyncArgs
        {
            public Guid QueryId { get; set; }

            public string QueryText { get; set; }
        }
    }
}
