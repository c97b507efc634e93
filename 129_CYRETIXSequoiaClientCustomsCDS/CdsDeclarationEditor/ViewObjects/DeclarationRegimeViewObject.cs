/*
 * Presents a declaration regime for selection lists, either wrapping an entity or carrying only a
 * description. ToString and DeclarationRegimeDisplayValue share GetDisplayValue, so both always
 * give the same text.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    public class DeclarationRegimeViewObject
    {
        public string DeclarationRegimeDisplayValue => GetDisplayValue();

        private readonly string m_Description;
        public ICdsDeclarationRegime WrappedEntity { get; }

        public string Code => WrappedEntity?.Code;
        public string Description => WrappedEntity != null ? WrappedEntity.Description : m_Description;

        /// <summary>
        /// Without an entity, Code is null, and both Description and the display text are the given
        /// string.
        /// </summary>
        public DeclarationRegimeViewObject(string description)
        {
            m_Description = description;
        }

        public DeclarationRegimeViewObject(ICdsDeclarationRegime wrappedEntity)
        {
            WrappedEntity = wrappedEntity;
        }

        private string GetDisplayValue()
        {
            // An entity with code X and description Y shows as "X - Y".
            return WrappedEntity != null ? $"{WrappedEntity.Code} - {WrappedEntity.Description}" : m_Description;
        }

        public override string ToString()
        {
            return GetDisplayValue();
        }
    }
}
