/*
 * Carries everything one table's import or delete needs: connection details, provider factory,
 * schema, mappings, natural keys, the table's matching rule, the source provider and the behaviour
 * settings. The engine builds one per table in each pass, so the LookupCache held here lasts only
 * for that table's work. ToExportInfo copies the shared settings into an ExportInfo for the same
 * table.
 */
using System.Collections.Generic;
using System.Data.Common;
using CYRETIX.Sequoia.ReferenceDataDeploy.Export;
using CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    public class ImportInfo
    {
        /// <summary>
        /// Created with the object and never replaced, so lookups are reused only within this one
        /// ImportInfo.
        /// </summary>
        readonly LookupCache m_LookupCache = new LookupCache();

        public ImportInfo()
        {
            // This default applies when ImportInfo is created directly; the engine overwrites it
            // with its own setting.
            NonUpdatableColumnNames = Import.NonUpdatableColumnNames.Default;
        }

        public string ConnectionString { get; set; }

        public CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel.Table Table { get; set; }

        public DbProviderFactory DbProviderFactory { get; set; }

        public Dictionary<string, TableMapping> TableMappings { get; set; }

        public Dictionary<string, NaturalKey> NaturalKeys { get; set; }

        public RecordMatchingRule RecordMatchingRule { get; set; }

        public CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel.Database DatabaseSchema { get; set; }

        public ISourceDataProvider SourceDataProvider { get; set; }

        public LookupCache LookupCache
        {
            get
            {
                return m_LookupCache;
            }
        }

        public NonUpdatableColumnNames NonUpdatableColumnNames { get; set; }

        public IImportEngineBehavior ImportEngineBehavior { get; set; }

        public ExportInfo ToExportInfo()
        {
            // Copies references rather than the dictionaries themselves; Table must be set, or
            // reading QualifiedTableName throws NullReferenceException.
            return new ExportInfo
                       {
                           ConnectionString = ConnectionString,
                           DatabaseSchema = DatabaseSchema,
                           DbProviderFactory = DbProviderFactory,
                           NaturalKeys = NaturalKeys,
                           TableMappings = TableMappings,
                           QualifiedTableName = Table.QualifiedTableName
                       };
        }
    }
}
