/*
 * Defines the warehouse location entity that belongs to a badge, plus static helpers to create one
 * and to query one badge's locations. Create sets the active flag, the audit fields and the owning
 * badge, using the badge's persistence manager. The query filters by badge ID and can optionally
 * keep only active rows.
 */
using System;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    /// <summary>
    /// Represents a ertsWarehouseLocation entity for the security object model.
    /// </summary>
    [Serializable]
    public sealed class ErtsWarehouseLocation : ErtsWarehouseLocationDataRow, IModifiedByNameAndTimeStamp
    {
        #region Constructor(s) and Finalization
        /// <summary>
        /// Parameterless private constructor that chains to the row-builder constructor with a null
        /// builder.
        /// </summary>
        private ErtsWarehouseLocation() : this(null) { }

        public ErtsWarehouseLocation(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a new ERTS warehouse location for the specified badge.
        /// </summary>
        /// <param name="badge">The badge the new ERTS warehouse location belongs to.</param>        
        public static ErtsWarehouseLocation Create(Badge badge)
        {
            // The new entity comes from the badge's own persistence manager.
            var ertsWarehouseLocation = Create<ErtsWarehouseLocation>(badge.PersistenceManager);
            ertsWarehouseLocation.IsActive = true;
            // CreatedOn holds local time, not UTC.
            ertsWarehouseLocation.CreatedOn = DateTime.Now;
            ertsWarehouseLocation.Badge = badge;
            var user = System.Security.Principal.WindowsIdentity.GetCurrent();
            // When no current Windows identity is returned, CreatedBy is set to an empty string.
            ertsWarehouseLocation.CreatedBy = user != null ? user.Name : string.Empty;
            return ertsWarehouseLocation;
        }

        public static EntityList<ErtsWarehouseLocation> GetAllErtsWarehouseLocationsForBadge(Badge badge,bool includeInactiveLocations)  {
            // Matches rows whose BadgeID equals this badge's ID; with no further clause, inactive
            // locations are included.
            var query = new RdbQuery(typeof(ErtsWarehouseLocation), BadgeIDEntityColumn, EntityQueryOp.EQ, badge.BadgeID);
            if (!includeInactiveLocations) {
                // Adds a clause so that only rows with IsActive set to true are returned.
                query.AddClause(IsActiveEntityColumn, EntityQueryOp.EQ, true);
            }
            return badge.PersistenceManager.GetEntities<ErtsWarehouseLocation>(query);
        }
        #endregion
    }
}
