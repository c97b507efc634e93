using System;
using System.Collections.Generic;
using System.Data.Common;
using CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Export
{
    public class ExportInfo
    {
        /// <summary>
        /// Gets or sets the connection string
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// Gets or sets the name of the target table to export.
        /// </summary>
        public string QualifiedTableName { get; set; }

        /// <summary>
        /// Gets or sets the name of the file to export to.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the DBFactory for the current AdapterFactory
        /// </summary>
        public DbProviderFactory DbProviderFactory { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedSince value, which defines the cutoff for exporting rows from the target tables.
        /// </summary>
        public DateTime? ModifiedSince { get; set; }

        /// <summary>
        /// Gets or sets the table mappings, being a dictionary keyed on table name which specifies the column mappings for each table
        /// </summary>
        public Dictionary<string, TableMapping> TableMappings { get; set; }

        /// <summary>
        /// Gets or sets the natural keys, being a dictionary of the natural keys definition, keyed on the natural key name.
        /// </summary>
        public Dictionary<string, NaturalKey> NaturalKeys { get; set; }

        /// <summary>
        /// Gets or sets a model of the database being used.
        /// </summary>
        public Database DatabaseSchema { get; set; }
    }
}
