/*
 * Wraps a transport mode entity. TransportModeDisplayValue gives "Mode - Description", while
 * ToString gives only the mode number, for example 4 as "4".
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects
{
    public class StockDeclarationTransportModeViewObject
    {
        private readonly ICdsTransportMode m_WrappedEntity;

        public string TransportModeDisplayValue
        {
            get
            {
                return m_WrappedEntity != null
                    ? $"{m_WrappedEntity.Mode} - {m_WrappedEntity.Description}"
                    : string.Empty;
            }
        }


        public int Mode => m_WrappedEntity?.Mode ?? 0;

        public StockDeclarationTransportModeViewObject()
        {
        }

        public StockDeclarationTransportModeViewObject(ICdsTransportMode transportMode)
        {
            m_WrappedEntity = transportMode;
        }

        public override string ToString()
        {
            // A missing entity yields Mode 0, and so does an entity whose mode really is 0; both
            // print as an empty string.
            if (Mode == 0)
                return string.Empty;
            return Mode.ToString();
        }
    }
}
