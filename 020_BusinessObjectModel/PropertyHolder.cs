/*
 * Reads and writes one column of a DataRow through object-typed Getter and Setter methods, fixing
 * the column name at construction and casting the passed object to DataRow on each call.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class PropertyHolder
    {
        private readonly string m_ColumnName;

        public PropertyHolder(string pColumnName)
        {
            m_ColumnName = pColumnName;
        }

        public object Getter(object parentObject)
        {
            return ((System.Data.DataRow)parentObject)[m_ColumnName];
        }

        public void Setter(object parentObject, object valueToSet)
        {
            ((System.Data.DataRow)parentObject)[m_ColumnName] = valueToSet;
        }
    }
}
