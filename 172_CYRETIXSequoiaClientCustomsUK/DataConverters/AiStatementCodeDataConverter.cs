/*
 * Converts between AIStatementCode entities and their code text. Formatting returns the entity's
 * Code, and a string is passed through as it is. Parsing looks the text up through the persistence
 * controller and returns the entity only when exactly one record matches. Otherwise it falls back
 * to the base parse.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    /// <summary>
    /// Data converter for AIStatementCodes.
    /// </summary>
    public class AiStatementCodeDataConverter : DataConverter
    {
        /// <summary>
        /// Supplied by the constructor and used only by ParseCore to run the lookup query.
        /// </summary>
        private readonly IPersistenceController m_PersistenceController;

        public override Type DataType
        {
            get { return typeof(AIStatementCode); }
        }

        public AiStatementCodeDataConverter(IPersistenceController persistenceController)
        {
            m_PersistenceController = persistenceController;
        }

        /// <summary>
        /// Any value that is neither a string nor an AIStatementCode, including null, formats as an
        /// empty string.
        /// </summary>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            var aiStatementCode = pValue as string;
            if (aiStatementCode != null)
            {
                return aiStatementCode;
            }

            var value = pValue as AIStatementCode;
            if (value != null)
            {
                return value.Code;
            }

            return string.Empty;
        }

        /// <summary>
        /// Empty or null text skips the lookup and goes straight to the base parse.
        /// </summary>
        protected override object ParseCore(Type pDesiredType, object pValue)
        {
            var code = pValue as string;
            if (string.IsNullOrEmpty(code))
            {
                return base.ParseCore(pDesiredType, pValue);
            }

            var query = AiStatementCodeQueries.AiStatementCodeLookupQuery(code);
            var aiStatementCodes = m_PersistenceController.FetchEntities<AIStatementCode>(query);
            // No match, or more than one match, counts as ambiguous, so the base parse handles the
            // raw text instead.
            if (aiStatementCodes.Count != 1)
            {
                return base.ParseCore(pDesiredType, pValue);
            }

            return aiStatementCodes[0];
        }
    }
}
