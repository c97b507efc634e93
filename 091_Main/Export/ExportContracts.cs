/*
 * Contracts for exporting one table and for the factory that supplies exporters.
 */
namespace CYRETIX.Sequoia.ReferenceDataDeploy.Export
{
    public interface ITableExporter
    {
        void Export(ExportInfo exportInfo);
    }

    public interface ITableExporterFactory
    {
        ITableExporter GetTableExporter();
    }
}
