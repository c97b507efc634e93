/*
 * Sets a CukG2G NAD segment's mandatory text to the role of the first badge registered for the
 * AssociationMessaging process, logging a warning when there is none.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.CukG2G
{
    using System;
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G;

    using FensaFen.Persistence;

    using Sequoia.BusinessObjectModel;
    using Sequoia.BusinessObjectModel.RdbLibrary;

    /// <summary>
    /// Provides a class to populate the type '<see cref="CukG2GNadSegment" />' data during EDI messaging.
    /// </summary>
    internal static class CukG2GNadPopulator
    {
        #region Constants

        /// <summary>
        /// The log used to output debug information
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Methods

        internal static void PopulateAgentBadgeCodeFromEntity(CukG2GNadSegment segment, Entity businessObject)
        {
            // The entity is used only for its PersistenceManager; the badge query itself does not
            // depend on the entity.
            var badges = businessObject.PersistenceManager.GetEntities<Badge>(BadgeQueries.GetBadgesByProcess("AssociationMessaging"));

            if (!badges.Any())
            {
                // With no badge found, the segment is left unchanged.
                Logger.Warn("No badge code set for finalisation process!");
                return;
            }
            
            // Aggregate nests the brackets pairwise, so badges A, B, C log as "[[A], [B]], [C]",
            // where each item is the role followed by the UN location's ChiefCode.
            Logger.Debug(x => x.Message("Retrieved badges {0}", badges.Select(badge => badge.Role + badge.UnLocation.ChiefCode).Aggregate((a, b) => "[" + a + "]" + ", " + "[" + b + "]")));

            var badge = badges.First();
            segment.MandatoryText = badge.Role;
        }

        #endregion
    }
}
