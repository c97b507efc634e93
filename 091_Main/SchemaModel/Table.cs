namespace CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel
{
    using System.Linq;

    /// <summary>
    /// Defines metadata for a single table
    /// </summary>
    public class Table
    {
        private readonly System.Collections.Generic.List<Relationship> m_Dependencies;

        /// <summary>
        /// Gets the name of the owner.
        /// </summary>
        /// <value>The name of the owner.</value>
        public string SchemaName
        {
            get { return this.QualifiedTableName.Substring(0, this.QualifiedTableName.IndexOf(".")); }
        }

        /// <summary>
        /// Gets the name of the table.
        /// </summary>
        /// <value>The name of the table.</value>
        public string TableName
        {
            get { return this.QualifiedTableName.Substring(this.QualifiedTableName.IndexOf(".") + 1); }
        }

        /// <summary>
        /// Gets the name of the qualified table.
        /// </summary>
        /// <value>The name of the qualified table.</value>
        public string QualifiedTableName { get; private set; }

        /// <summary>
        /// Gets the name of primary key.
        /// </summary>
        /// <value>The name of primary key.</value>
        public string PrimaryKeyName { get; private set; }

        /// <summary>
        /// Gets the dependencies.
        /// </summary>
        /// <value>The dependencies.</value>
        public System.Collections.Generic.IEnumerable<Relationship> Dependencies
        {
            get { return this.m_Dependencies; }
        }

        /// <summary>
        /// Gets the triggers.
        /// </summary>
        /// <value>The triggers.</value>
        public System.Collections.Generic.IEnumerable<string> Triggers { get; private set; }

        /// <summary>
        /// Gets or sets the columns.
        /// </summary>
        /// <value>The columns.</value>
        public System.Collections.Generic.IEnumerable<Column> Columns { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Table"/> class.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="primaryKeys">The primary keys.</param>
        /// <param name="triggers">The triggers.</param>
        /// <param name="tableColumns">The table columns.</param>
        public Table(string tableName, System.Collections.Generic.IEnumerable<string> primaryKeys, System.Collections.Generic.IEnumerable<string> triggers, System.Collections.Generic.IEnumerable<Column> tableColumns)
        {
            this.QualifiedTableName = tableName;
            this.m_Dependencies = new System.Collections.Generic.List<Relationship>();

            if (triggers == null)
            {
                triggers = new System.Collections.Generic.List<string>();
            }

            if (primaryKeys.Count() != 1)
            {
                throw new System.ArgumentException(
                    string.Format(
                        "Table '{0}' does not have a primary key or has a composite primary key (which is not yet supported)", tableName));
            }

            this.PrimaryKeyName = primaryKeys.First();
            this.Triggers = triggers;
            this.Columns = tableColumns;
        }

        /// <summary>
        /// Adds the dependency.
        /// </summary>
        /// <param name="relationship">The relationship.</param>
        internal void AddDependency(Relationship relationship)
        {
            this.m_Dependencies.Add(relationship);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return this.QualifiedTableName;
        }

        /// <summary>
        /// Gets the self referencing foreign key relationships.
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerable<Relationship> GetSelfReferencingForeignKeyRelationships()
        {
            return this.Dependencies.Where(d => d.IsSelfReferencing);
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (!(obj is Table))
            {
                return false;
            }

            return ((Table)obj).QualifiedTableName.Equals(this.QualifiedTableName);
        }

        /// <summary>
        /// Gets the hash code.
        /// Uses the table name.
        /// </summary>
        /// <returns>An int representing the hashcode</returns>
        public override int GetHashCode()
        {
            return this.TableName.GetHashCode();
        }
    }
}
