/*
 * Builds TransportMode queries: one with no filter, one for each fixed mode code, and one for a
 * code the caller supplies. Every filtered query tests only the Code column, so each fixed-code
 * method returns whatever rows carry that literal.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
    using CYRETIX.Sequoia.BusinessObjectModel;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class TransportModeQueries {
        // Gets all TransportModes
        public static RdbQuery GetAllTransportModesQuery() {
            // No clause is added, so this returns every TransportMode row, with no active or
            // obsolescence filter.
            var query = new RdbQuery(typeof (TransportMode));
            return query;
        }

        // Always load by code
        public static RdbQuery GetDeclarationAirTransportMode() {
            // The literal is matched exactly: "4" here, "3" for road, "6" for RoRo and "1" for
            // ocean. If a mode's code changes in the data, the literal must change too.
            return new RdbQuery(typeof (TransportMode), EntityPropertyDescriptors.TransportMode.Code.Name, EntityQueryOp.EQ, "4");
        }

        public static RdbQuery GetDeclarationRoadTransportMode() {
            return new RdbQuery(typeof (TransportMode), EntityPropertyDescriptors.TransportMode.Code.Name, EntityQueryOp.EQ, "3");
        }

        public static RdbQuery GetDeclarationRoRoTransportMode() {
            return new RdbQuery(typeof (TransportMode), EntityPropertyDescriptors.TransportMode.Code.Name, EntityQueryOp.EQ, "6");
        }

        public static RdbQuery GetDeclarationOceanTransportMode() {
            return new RdbQuery(typeof (TransportMode), EntityPropertyDescriptors.TransportMode.Code.Name, EntityQueryOp.EQ, "1");
        }

        public static RdbQuery GetTransportModeByCode(string code) {
            // Unlike the fixed-code methods, the caller's code is matched as given, with no
            // further condition.
            return new RdbQuery(typeof (TransportMode), TransportModeDataRow.CodeEntityColumn, EntityQueryOp.EQ, code);
        }
    }
}
