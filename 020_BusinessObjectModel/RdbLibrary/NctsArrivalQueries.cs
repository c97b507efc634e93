using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    /// <summary>
    /// Queries to help pull back a collection of NCTS Arrival entities.
    /// </summary>
    public static class NctsArrivalQueries
    {
        /// <summary>
        /// Makes an query token to retrieve a sent arrival and all of its children, given one arrival to fetch.
        /// </summary>
        /// <returns>An query token to retrieve the arrival.</returns>
        public static RdbQuery GetArrivalWithSpans(NctsArrival arrivalToFetch)
        {
            RdbQuery query = new RdbQuery(typeof(NctsArrival), NctsArrivalDataRow.ArrivalIDEntityColumn,
                                            EntityQueryOp.EQ, arrivalToFetch.ArrivalID);

            // Add all child NCTS Movement data.
            query.AddSpan(EntityRelations.NctsMovement_NctsArrival);

            // Add all child NCTS Periphery data.
            query.AddSpan(EntityRelations.EuCustomsOffice_NctsArrival);

            // Add all NCTS Event and sub data.
            query.AddSpan(EntityRelations.NctsArrival_NctsArrivalParty);

            query.AddSpan(EntityRelations.NctsArrival_NctsArrivalParty,
                          EntityRelations.NctsParty_NctsArrivalParty);

            query.AddSpan(EntityRelations.NctsArrival_NctsArrivalParty,
                          EntityRelations.NctsParty_NctsArrivalParty,
                          EntityRelations.Country_NctsParty);

            query.AddSpan(EntityRelations.NctsArrival_NctsEvent);

            query.AddSpan(EntityRelations.NctsArrival_NctsEvent,
                          EntityRelations.Country_NctsEvent);

            query.AddSpan(EntityRelations.NctsArrival_NctsEvent,
                          EntityRelations.NctsEvent_NctsIncident);

            query.AddSpan(EntityRelations.NctsArrival_NctsEvent,
                          EntityRelations.NctsEvent_NctsIncident,
                          EntityRelations.EndorsementCountry_NctsIncident);

            query.AddSpan(EntityRelations.NctsArrival_NctsEvent,
                          EntityRelations.NctsEvent_NctsIncident,
                          EntityRelations.NctsIncident_NctsIncidentSeal);

            query.AddSpan(EntityRelations.NctsArrival_NctsEvent,
                          EntityRelations.NctsEvent_NctsTranshipment);

            query.AddSpan(EntityRelations.NctsArrival_NctsEvent,
                          EntityRelations.NctsEvent_NctsTranshipment,
                          EntityRelations.TransportCountry_NctsTranshipment);

            query.AddSpan(EntityRelations.NctsArrival_NctsEvent,
                          EntityRelations.NctsEvent_NctsTranshipment,
                          EntityRelations.EndorsementCountry_NctsTranshipment);

            query.AddSpan(EntityRelations.NctsArrival_NctsEvent,
                          EntityRelations.NctsEvent_NctsTranshipment,
                          EntityRelations.NctsTranshipment_NctsTranshipmentContainer);

            return query;
        }
    }
}
