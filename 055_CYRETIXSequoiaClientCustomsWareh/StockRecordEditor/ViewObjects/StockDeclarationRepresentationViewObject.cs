/*
 * Wraps a representation entity for list display. ToString returns "Code - Description", so a
 * bound list shows that text. The parameterless constructor leaves no entity, which gives an empty
 * display, Code 0 and an empty Description.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects
{
    public class StockDeclarationRepresentationViewObject
    {
        private readonly ICdsRepresentation m_WrappedEntity;

        public string RepresentationDisplayValue
            =>m_WrappedEntity != null
                ? $"{m_WrappedEntity.Code} - {m_WrappedEntity.Description}"
                : string.Empty;

        public int Code => m_WrappedEntity?.Code ?? 0;
        public string Description => m_WrappedEntity?.Description ?? string.Empty;


        public StockDeclarationRepresentationViewObject()
        {
        }

        public StockDeclarationRepresentationViewObject(ICdsRepresentation representation)
        {
            m_WrappedEntity = representation;
        }

        public override string ToString()
        {
            return RepresentationDisplayValue;
        }
    }
}
