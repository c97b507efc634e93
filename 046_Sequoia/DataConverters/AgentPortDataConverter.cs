/*
 * Gives a grid string column a port code for an Agent's UN location. A null agent or null location
 * gives an empty string, an air-only location gives its IATA code, and every other location gives
 * three characters of its location code.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class AgentPortDataConverter : IGridDataConverter
    {
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public object Convert(object rowData)
        {
            var agent = rowData as Agent;

            if (agent == null ||
                 agent.UnLocation.IsNullEntity)
            {
                return string.Empty;
            }

            // Code "ABCDE" gives "CDE". A location that is both an air and an ocean port uses this
            // form, not the IATA code.
            if (agent.UnLocation.IsAirPort && agent.UnLocation.IsOceanPort)
            {
                return agent.UnLocation.Code.Substring(2, 3);
            }

            if (!agent.UnLocation.IsAirPort)
            {
                return agent.UnLocation.Code.Substring(2, 3);
            }

            return agent.UnLocation.IataPortCode;
        }
    }
}
