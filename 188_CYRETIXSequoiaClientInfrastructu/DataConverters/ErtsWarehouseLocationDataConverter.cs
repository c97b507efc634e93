/*
 * Converts between an ErtsWarehouseLocation and its Location text in both directions. Formatting
 * returns the Location. Parsing looks the typed name up through the persistence controller,
 * restricted to the current Badge, and accepts it only when exactly one location comes back. Badge
 * must therefore be set before text is parsed.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.UI;
using System;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    public class ErtsWarehouseLocationDataConverter : DataConverter
    {

        #region Private members

        /// <summary>
        /// Supplied at construction and used only by ParseCore to run the lookup query.
        /// </summary>
        private readonly IPersistenceController m_PersistenceController;

        #endregion

        #region IDataConverter implementation

        public override Type DataType { get { return typeof (ErtsWarehouseLocation); } }

        #endregion

        #region Properties

        /// <summary>
        /// Scopes the parse query, and is set by the caller rather than by the constructor.
        /// </summary>
        public Badge Badge { get; set; }

        #endregion

        #region Constructor

        public ErtsWarehouseLocationDataConverter(IPersistenceController persistenceController)
        {
            m_PersistenceController = persistenceController;
        }

        #endregion
        #region Data Converter methods
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            // Checked after the string test, so a non-null value of any other type reaches the
            // cast below and fails there.
            if (pValue == null)
            {
                return string.Empty;
            }

            var warehouseLocation = ((ErtsWarehouseLocation)pValue);
            return   warehouseLocation.Location;
        }

        protected override object ParseCore(Type pDesiredType, object pValue)
        {
            var locationName = pValue as string;

            // Empty or non-string input skips the database query and goes straight to the base
            // parse.
            if (string.IsNullOrEmpty(locationName))
            {
                return base.ParseCore(pDesiredType, pValue);
            }

            RdbQuery query = RdbLibrary.ErtsWarehouseLocationQueries.GetErtsWarehouseLocationForSpecificBadgeAndLocationName(Badge, locationName);

            var result = m_PersistenceController.FetchEntities<ErtsWarehouseLocation>(query);

            // Zero rows or several rows, e.g. two returned for the badge, fall back to the base
            // parse instead of picking one.
            if (result.Count != 1)
            {
                return base.ParseCore(pDesiredType, pValue);
            }

            return result[0];
        } 
        #endregion
    }
}
