namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    /// <summary>
    /// Represents an actual implementation of the 
    ///  <see cref="DepResponse"/> Direct Data Row.
    /// </summary>
    internal class DepResponseDirectDataRow 
        : DirectDataRow, IDepResponseDirectDataRow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DepResponseDirectDataRow"/> class.
        /// </summary>
        /// <param name="primaryKey">The primary key value.</param>
        /// <param name="dataContext">The data context.</param>
        public DepResponseDirectDataRow(Guid primaryKey, DataContextBase dataContext)
            : base(primaryKey, dataContext)
        {
            PrimaryKeyName = "DepResponseID";
            TableName = "[Dep].[DepResponse]";
        }

        /// <summary>
        /// DepResponseID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepResponseDirectDataRow.</returns>
        public IDepResponseDirectDataRow DepResponseID(Guid value)
        {
            Add("DepResponseID", value);
            return this;
        }

        /// <summary>
        /// DepHeaderID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepResponseDirectDataRow.</returns>
        public IDepResponseDirectDataRow DepHeaderID(Guid value)
        {
            Add("DepHeaderID", value);
            return this;
        }

        /// <summary>
        /// DepHeaderID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepResponseDirectDataRow.</returns>
        public IDepResponseDirectDataRow DepHeaderID(IDepHeaderDirectDataRow value)
        {
            return DepHeaderID(value.PrimaryKey);
        }

        /// <summary>
        /// IcsCodeID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepResponseDirectDataRow.</returns>
        public IDepResponseDirectDataRow IcsCodeID(Guid value)
        {
            Add("IcsCodeID", value);
            return this;
        }

        /// <summary>
        /// IcsCodeID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepResponseDirectDataRow.</returns>
        public IDepResponseDirectDataRow IcsCodeID(IcsCodeEnum value)
        {
            var key = PrimaryKeyAttribute.GetPrimaryKey(value);

            return IcsCodeID(key);
        }

        /// <summary>
        /// EntryRouteID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepResponseDirectDataRow.</returns>
        public IDepResponseDirectDataRow EntryRouteID(Guid value)
        {
            Add("EntryRouteID", value);
            return this;
        }

        /// <summary>
        /// StatusOfExportEntryID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepResponseDirectDataRow.</returns>
        public IDepResponseDirectDataRow StatusOfExportEntryID(Guid value)
        {
            Add("StatusOfExportEntryID", value);
            return this;
        }

        /// <summary>
        /// StatusOfExportEntryID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepResponseDirectDataRow.</returns>
        public IDepResponseDirectDataRow StatusOfExportEntryID(StatusOfExportEntryEnum value)
        {
            var key = PrimaryKeyAttribute.GetPrimaryKey(value);

            return StatusOfExportEntryID(key);
        }

        /// <summary>
        /// GoodsArrivalDateTime
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepResponseDirectDataRow.</returns>
        public IDepResponseDirectDataRow GoodsArrivalDateTime(System.DateTime value)
        {
            Add("GoodsArrivalDateTime", value);
            return this;
        }

        /// <summary>
        /// EpuNUmber
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepResponseDirectDataRow.</returns>
        public IDepResponseDirectDataRow EpuNUmber(string value)
        {
            Add("EpuNUmber", value);
            return this;
        }

        /// <summary>
        /// ResponseDateTime
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepResponseDirectDataRow.</returns>
        public IDepResponseDirectDataRow ResponseDateTime(System.DateTime value)
        {
            Add("ResponseDateTime", value);
            return this;
        }
    }
}
