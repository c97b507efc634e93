/*
 * Formats an UnLocation as its IATA port code and parses typed codes back into an UnLocation.
 * Parsing runs UnLocationQueries.GetUkPortsFromIataPortCode through the persistence controller
 * supplied at construction and takes the first result. Empty input or no result falls back to the
 * base DataConverter parse. Formatting passes strings through, maps null or DBNull to empty text
 * and casts anything else to UnLocation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    [SuppressMessage("Microsoft.Design", "CA1063:ProvideCorrectArgumentValidationForDisposableMethodArguments")]
    public class ShedLocationDataConverter : DataConverter
    {
        #region Members
        /// <summary>
        /// Only ParseCore uses this controller, to run the port lookup query.
        /// </summary>
        private readonly IPersistenceController m_PersistenceController;
        #endregion Members

        #region Properties
        public override Type DataType
        {
            get { return typeof(UnLocation); }
        }
        #endregion Properties

        #region Constructor
        public ShedLocationDataConverter(IPersistenceController persistenceController)
        {
            m_PersistenceController = persistenceController;
        }
        #endregion Constructor

        #region DataConverter Implementation

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            if (pValue == null || pValue == DBNull.Value)
            {
                return string.Empty;
            }
            // Non-string, non-null values must be UnLocation instances, since this direct cast
            // throws for other types.
            var port = (UnLocation)pValue;
            return port.IataPortCode;
        }

        protected override object ParseCore(Type pDesiredType, object pValue)
        {
            var portCode = pValue as string;
            if (string.IsNullOrEmpty(portCode))
            {
                return base.ParseCore(pDesiredType, pValue);
            }
            // Only locations the GetUkPortsFromIataPortCode query returns can be parsed, so a code
            // that formats fine may still parse to the base result.
            RdbQuery portQuery = UnLocationQueries.GetUkPortsFromIataPortCode(portCode);
            IList<UnLocation> ships = m_PersistenceController.FetchEntities<UnLocation>(portQuery);
            // The first of several matches wins; an empty list defers to the base parse.
            return ships.Count > 0 ? ships[0] : base.ParseCore(pDesiredType, pValue);
        }
        #endregion DataConverter Implementation
    }
}
