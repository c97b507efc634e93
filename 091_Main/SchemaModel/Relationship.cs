namespace CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel
{
    using System.Linq;

    /// <summary>
    /// Defines metadata for a Relationship between to tables
    /// </summary>
    public class Relationship
    {
        /// <summary>
        /// Gets the primary table.
        /// </summary>
        /// <value>The primary table.</value>
        public Table PrimaryTable { get; private set; }

        /// <summary>
        /// Gets the name of the primary table.
        /// </summary>
        /// <value>The name of the primary table.</value>
        public string PrimaryTableName { get; private set; }

        /// <summary>
        /// Gets the name of the primary field.
        /// </summary>
        /// <value>The name of the primary field.</value>
        public string PrimaryFieldName { get; private set; }

        /// <summary>
        /// Gets the foreign table.
        /// </summary>
        /// <value>The foreign table.</value>
        public Table ForeignTable { get; private set; }

        /// <summary>
        /// Gets the name of the foreign table.
        /// </summary>
        /// <value>The name of the foreign table.</value>
        public string ForeignTableName { get; private set; }

        /// <summary>
        /// Gets the name of the foreign field.
        /// </summary>
        /// <value>The name of the foreign field.</value>
        public string ForeignFieldName { get; private set; }

        /// <summary>
        /// Gets the name of the relationship.
        /// </summary>
        /// <value>The name of the relationship.</value>
        public string RelationshipName { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is self referencing.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is self referencing; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelfReferencing
        {
            get { return this.PrimaryTableName == this.ForeignTableName; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Relationship"/> class.
        /// </summary>
        /// <param name="primaryTable">The primary table.</param>
        /// <param name="primaryField">The primary field.</param>
        /// <param name="foreignTable">The foreign table.</param>
        /// <param name="foreignField">The foreign field.</param>
        /// <param name="relationship">The relationship.</param>
        public Relationship(string primaryTable, string primaryField, string foreignTable, string foreignField, string relationship)
        {
            this.PrimaryTableName = primaryTable;
            this.PrimaryFieldName = primaryField;
            this.ForeignTableName = foreignTable;
            this.ForeignFieldName = foreignField;
            this.RelationshipName = relationship;
        }

        /// <summary>
        /// Loads the meta data.
        /// </summary>
        /// <param name="tables">The tables.</param>
        public void LoadTableMetaData(System.Collections.Generic.ICollection<Table> tables)
        {
            this.PrimaryTable = tables.FirstOrDefault(t => t.QualifiedTableName == this.PrimaryTableName);
            this.ForeignTable = tables.FirstOrDefault(t => t.QualifiedTableName == this.ForeignTableName);

            this.ForeignTable.AddDependency(this);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return this.RelationshipName;
        }
    }
}
