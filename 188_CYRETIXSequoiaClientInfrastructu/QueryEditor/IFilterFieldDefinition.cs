/*
 * Pairs a DevExpress FilterColumn with a persistence EntityColumn under a display text that can be
 * changed.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor
{
    using DevExpress.XtraEditors.Filtering;
    using FensaFen.Persistence;

    public interface IFilterFieldDefinition
    {
        string DisplayText { get; set; }

        FilterColumn FilterColumn { get; }
        EntityColumn EntityColumn { get; }
    }
}
