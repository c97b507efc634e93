/*
 * Contract for an entity lookup control. It holds an RdbQuery, an Entity data source and a maximum
 * length. It can clear errors, set an input mask, show a null data source or a code and
 * description pair, and refresh the same source.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    public interface IEntityLookupControl
    {
        RdbQuery LookupQuery { get; set; }
        Entity DataSource { get; set; }
        int MaxLength { get; set; }
        void ClearErrors();
        void SetMask(string expression);
        void DisplayNullDataSource();
        void DisplayResults(string entityCode, string entityDescription);
        void RefreshSameDataSource();
    }
}
