/*
 * Drives an entity-based predictive-text provider for a seven-character customs procedure code
 * field. The provider and a lookup service are injected, and setup gives the provider the Code
 * member name, the length and FetchEntities as its fetch function. FetchEntities rebuilds a text
 * query from IsImportCpc, C88EntryType and the typed prefix each time it runs, asks the lookup
 * service for matching entries and returns them sorted by code. Because the flags are read on
 * every fetch, changing them after setup affects later lookups. Mask callbacks limit what may be
 * typed and what validates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.PredictiveText;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;


namespace CYRETIX.Sequoia.Client.Customs.UK.PredictiveText
{
    public class SequoiaEntityCpcCodePredictiveTextManager : ISequoiaEntityCpcCodePredictiveTextManager
    {
        #region fields

        /// <summary>
        /// Used only by FetchEntities to run the built query.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        // masking stuff
        private ISequoiaEntityPredictiveTextProvider m_CpcCodePredictiveTextProvider;
        private string m_CpcCodeValidatingMask;
        private string m_CpcCodeInteractiveMask;
        private int m_MaxLength;

        #endregion

        #region public

        /// <summary>
        /// Read on every fetch: true selects rows that are import and not export, false the
        /// reverse.
        /// </summary>
        public bool IsImportCpc { get; set; }

        /// <summary>
        /// Read on every fetch: true filters AllowedEntryType to 'S' and false to 'C'.
        /// </summary>
        public bool C88EntryType { get; set; }

        #endregion

        #region constructors

        public SequoiaEntityCpcCodePredictiveTextManager(ISequoiaEntityPredictiveTextProvider predictiveTextProvider, ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;

            m_CpcCodePredictiveTextProvider = predictiveTextProvider;
        }

        #endregion

        #region public Methods

        public void SetupCpcCodePredictiveText(Action<ISequoiaEntityPredictiveTextProvider> registrationCallback)
        {
            m_MaxLength = 7;
            m_CpcCodeInteractiveMask = @"^[A-Za-z0-9]{0,7}$";
            m_CpcCodeValidatingMask = @"^[A-Za-z0-9]{7}$";

            // The field name comes from the Code member of ICpcCodeLookup through the expression,
            // and FetchEntities is passed as the source of entries.
            m_CpcCodePredictiveTextProvider.SetupForPredictiveText(Utilities.GetMemberName((ICpcCodeLookup x) => x.Code),
                                                                   m_MaxLength, FetchEntities);

            m_CpcCodePredictiveTextProvider.SetInteractiveMaskingCallback(CpcCodeInteractiveMaskingCallback);
            m_CpcCodePredictiveTextProvider.SetValidatingCallback(CpcCodeValidatingCallback);

            // Invoked last, after the callbacks are attached.
            registrationCallback.Invoke(m_CpcCodePredictiveTextProvider);
        }

        private IEnumerable<ISequoiaEntity> FetchEntities(string filter)
        {
            var builder = new StringBuilder();

            // For example, with IsImportCpc true, C88EntryType false and filter "40", the built
            // text is "[IsImport] = true AND [IsExport] = false AND [AllowedEntryType] = 'C' AND
            // [Code] LIKE '40%'".
            builder.AppendFormat("[IsImport] = {0} ", IsImportCpc ? "true" : "false");
            builder.AppendFormat("AND [IsExport] = {0} ", IsImportCpc ? "false" : "true");
            builder.AppendFormat("AND [AllowedEntryType] = '{0}'", C88EntryType ? "S" : "C");

            // A null or empty filter leaves out the Code condition, so every code matching the
            // flags is returned.
            if (!string.IsNullOrEmpty(filter))
            {
                // Single quotes in the filter are doubled, so the typed text stays inside the
                // quoted string literal.
                builder.AppendFormat(" AND [Code] LIKE '{0}%'", filter.Replace("'", "''"));
            }

            ISequoiaQuery sequoiaQuery = new SequoiaQuery(builder.ToString());

            // Cast requires every returned item to implement ICpcCodeLookup. Ordering by Code and
            // then ToList gives the provider a sorted list that is already materialised.
            return m_SequoiaEntityLookupService.Lookup(typeof (ICpcCodeLookup), sequoiaQuery).Cast<ICpcCodeLookup>().OrderBy(x => x.Code).ToList();
        }

        public void TearDown()
        {
            if (m_CpcCodePredictiveTextProvider != null)
            {
                // Cleanup goes to the injected provider when it is present.
                m_CpcCodePredictiveTextProvider.TearDown();
            }
        }

        #endregion

        #region private Methods

        private bool CpcCodeValidatingCallback(string arg)
        {
            // An empty mask accepts anything; otherwise exactly seven letters or digits of either
            // case are required.
            if (string.IsNullOrEmpty(m_CpcCodeValidatingMask)) return true;
            return new RegexFunctions().TestValid(m_CpcCodeValidatingMask, arg);
        }

        private bool CpcCodeInteractiveMaskingCallback(string arg)
        {
            // While typing, zero to seven letters or digits are accepted.
            if (string.IsNullOrEmpty(m_CpcCodeInteractiveMask)) return true;
            return new RegexFunctions().TestValid(m_CpcCodeInteractiveMask, arg);
        }
        #endregion
    }
}
