/*
 * Converts in both directions between a Shed entity and its code text. Formatting returns the
 * shed's Code, passes strings through and maps null or DBNull to an empty string. Parsing queries
 * sheds by the typed code through the persistence controller given to the constructor and returns
 * the first match. When the text is empty or nothing matches, parsing defers to the base
 * DataConverter parse.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class FinalisationDeliveryShedDataConverter : DataConverter
    {
        #region Members
        
        /// <summary>
        /// Used only by ParseCore to run the shed lookup query.
        /// </summary>
        private readonly IPersistenceController m_PersistenceController;
        #endregion Members

        #region Properties
        public override Type DataType
        {
            get { return typeof(Shed); }
        }
        #endregion Properties

        #region Constructor
        
        public FinalisationDeliveryShedDataConverter(IPersistenceController persistenceController)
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
            // Any value that is not a string, null or DBNull must be a Shed, since this direct
            // cast throws for other types.
            var shed = (Shed)pValue;
            return shed.Code;
        }

        protected override object ParseCore(Type pDesiredType, object pValue)
        {
            var shedCode = pValue as string;
            if (string.IsNullOrEmpty(shedCode))
            {
                // Empty input is never sent to the database; the base parser decides the result.
                return base.ParseCore(pDesiredType, pValue);
            }
            RdbQuery shedQuery = ShedQueries.GetShedByCode(shedCode);
            IList<Shed> ships = m_PersistenceController.FetchEntities<Shed>(shedQuery);
            // When several sheds share the code only the first is taken, and an empty result falls
            // back to the base parse.
            return ships.Count > 0 ? ships[0] : base.ParseCore(pDesiredType, pValue);
        }

        #endregion DataConverter Implementation
    }
}
