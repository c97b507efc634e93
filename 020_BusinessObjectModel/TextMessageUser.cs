/*
 * Row class for one text message user. Its string form is the Code value, or an empty string when
 * Code is null.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [System.Serializable()]
    public sealed class TextMessageUser : CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserDataRow {
        private TextMessageUser()
            : this(null) {
        }
        public TextMessageUser (System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder) {
        }
        public override string ToString()
        {
            return this.Code ?? string.Empty;
        }
    }
}
