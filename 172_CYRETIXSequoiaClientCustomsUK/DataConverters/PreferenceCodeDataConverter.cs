/*
 * Converts between PreferenceCode entities and their code text. Formatting returns the entity's
 * Code, passes a string through unchanged, and gives an empty string for anything else. Parsing
 * queries the persistence controller by code and returns the entity only when exactly one record
 * matches. Empty input, no match and several matches all fall back to the base parse.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    /// <summary>
    /// Data converter for PreferenceCodes.
    /// </summary>
    public class PreferenceCodeDataConverter : DataConverter
    {
        private IPersistenceController m_PersistenceController;

        public override Type DataType
        {
            get { return typeof(PreferenceCode); }
        }

        public PreferenceCodeDataConverter(IPersistenceController persistenceController)
        {
            m_PersistenceController = persistenceController;
        }

        /// <summary>
        /// Strings are checked first, so text that is already formatted is returned unchanged
        /// rather than treated as an entity.
        /// </summary>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            var preferenceCode = pValue as string;
            if (preferenceCode != null)
            {
                return preferenceCode;
            }

            var value = pValue as PreferenceCode;
            if (value != null)
            {
                return value.Code;
            }

            return string.Empty;
        }

        /// <summary>
        /// Null or empty text never triggers a database query.
        /// </summary>
        protected override object ParseCore(Type pDesiredType, object pValue)
        {
            string code = pValue as string;
            if (string.IsNullOrEmpty(code))
            {
                return base.ParseCore(pDesiredType, pValue);
            }

            var query = PreferenceCodeQueries.PreferenceCodeLookupQueryByCode(code);
            var preferenceCodes = m_PersistenceController.FetchEntities<PreferenceCode>(query);
            // Zero or several matches both mean the code cannot be resolved to a single entity, so
            // the base parse handles the raw text.
            if (preferenceCodes.Count != 1)
            {
                return base.ParseCore(pDesiredType, pValue);
            }

            return preferenceCodes[0];
        }
    }
}
