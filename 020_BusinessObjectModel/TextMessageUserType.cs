/*
 * Concrete, sealed row type for text message user types, created by its table through the public
 * builder constructor.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [System.Serializable()]
    public sealed class TextMessageUserType : CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserTypeDataRow {
        private TextMessageUserType()
            : this(null) {
        }
        public TextMessageUserType (System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder) {
        }
    }
}
