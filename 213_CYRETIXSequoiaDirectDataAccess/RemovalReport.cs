/*
 * Collects column values for one [Declaration].[RemovalReport] row. The constructor sets the table
 * and its RemovalReportID key column, and each setter hands a column name and value to the
 * inherited Add and returns the row for chaining. The removal and the report type can each be
 * given as a Guid; the removal can also be given as a removal row, and the report type as a
 * ReportTypeEnum member that is turned into its Guid.
 */
using System;
using System.Data.Common;

namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary>
    /// Represents a row in the [Declaration].[RemovalReport] table.
    /// </summary>
    /// <remarks>Primary Key = RemovalReportID</remarks>
    internal class RemovalReportDirectDataRow : DirectDataRow, IRemovalReportDirectDataRow
    {
        public RemovalReportDirectDataRow(Guid primaryKey, DataContextBase dataContext)
            : base(primaryKey, dataContext)
        {
            PrimaryKeyName = "RemovalReportID"; 
            TableName = "[Declaration].[RemovalReport]";
        }

        public IRemovalReportDirectDataRow RemovalReportID(Guid value)
        {
            Add("RemovalReportID", value);
            return this;
        }

        public IRemovalReportDirectDataRow RemovalID(Guid value)
        {
            Add("RemovalID", value);
            return this;
        }

        /// <summary>
        /// A null removal row throws when PrimaryKey is read; otherwise its key goes through the
        /// Guid overload, so only one method writes the RemovalID column.
        /// </summary>
        public IRemovalReportDirectDataRow RemovalID(IRemovalDirectDataRow value)
        {
            return RemovalID(value.PrimaryKey);
        }

        public IRemovalReportDirectDataRow ReportTypeID(Guid value)
        {
            Add("ReportTypeID", value);
            return this;
        }

        public IRemovalReportDirectDataRow ReportTypeID(ReportTypeEnum value)
        {
            Guid id = PrimaryKeyAttribute.GetPrimaryKey<ReportTypeEnum>(value);
            return ReportTypeID(id);
        }

        public IRemovalReportDirectDataRow NumberOfPieces(int value)
        {
            Add("NumberOfPieces", value);
            return this;
        }

        public IRemovalReportDirectDataRow ReportDate(DateTime? value)
        {
            Add("ReportDate", value);
            return this;
        }

        /// <summary>
        /// The parameter is nullable, so null reaches Add unchanged, whereas NumberOfPieces above
        /// takes a plain int and can never be null.
        /// </summary>
        public IRemovalReportDirectDataRow IsReprint(Boolean? value)
        {
            Add("IsReprint", value);
            return this;
        }
    }
}
