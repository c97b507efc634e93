// Stand-in for PetaPoco: the mapping attributes of POCO classes.
using System;

namespace PetaPoco
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TableNameAttribute : Attribute
    {
        public TableNameAttribute()
        {
        }

        public TableNameAttribute(string tableName)
        {
            Value = tableName;
        }

        public string Value { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PrimaryKeyAttribute : Attribute
    {
        public PrimaryKeyAttribute()
        {
            AutoIncrement = true;
        }

        public PrimaryKeyAttribute(string primaryKey)
        {
            Value = primaryKey;
            AutoIncrement = true;
        }

        public string Value { get; private set; }

        public string SequenceName { get; set; }

        public bool AutoIncrement { get; set; }

        // the older spelling of AutoIncrement
        public bool autoIncrement
        {
            get { return AutoIncrement; }
            set { AutoIncrement = value; }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExplicitColumnsAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        public ColumnAttribute()
        {
        }

        public ColumnAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    /// <summary>A column that is read by queries but never written by Insert or Update.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ResultColumnAttribute : ColumnAttribute
    {
        public ResultColumnAttribute()
        {
        }

        public ResultColumnAttribute(string name) : base(name)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : Attribute
    {
    }
}
