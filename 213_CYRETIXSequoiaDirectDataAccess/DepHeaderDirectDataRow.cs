namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    /// <summary>
    /// Represents an actual implementation of the 
    ///  <see cref="DepHeader"/> Direct Data Row.
    /// </summary>
    internal class DepHeaderDirectDataRow 
        : DirectDataRow, IDepHeaderDirectDataRow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DepHeaderDirectDataRow"/> class.
        /// </summary>
        /// <param name="primaryKey">The primary key value.</param>
        /// <param name="dataContext">The data context.</param>
        public DepHeaderDirectDataRow(Guid primaryKey, DataContextBase dataContext)
            : base(primaryKey, dataContext)
        {
            PrimaryKeyName = "DepHeaderID";
            TableName = "[Dep].[DepHeader]";
        }

        /// <summary>
        /// DepHeaderID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow DepHeaderID(Guid value)
        {
            Add("DepHeaderID", value);
            return this;
        }

        /// <summary>
        /// DeclarationID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow DeclarationID(Guid? value)
        {
            Add("DeclarationID", value);
            return this;
        }

        /// <summary>
        /// DeclarationID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow DeclarationID(IDeclarationDirectDataRow value)
        {
            return DeclarationID(value.PrimaryKey);
        }

        /// <summary>
        /// DepStateID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow DepStateID(Guid value)
        {
            Add("DepStateID", value);
            return this;
        }

        /// <summary>
        /// DepStateID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow DepStateID(DepStateEnum value)
        {
            var key = PrimaryKeyAttribute.GetPrimaryKey(value);

            return DepStateID(key);
        }

        /// <summary>
        /// BadgeID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow BadgeID(Guid value)
        {
            Add("BadgeID", value);
            return this;
        }

        /// <summary>
        /// CustomsStatusCodeID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow CustomsStatusCodeID(Guid? value)
        {
            Add("CustomsStatusCodeID", value);
            return this;
        }

        /// <summary>
        /// CustomsStatusCodeID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow CustomsStatusCodeID(CustomsStatusEnum value)
        {
            var key = PrimaryKeyAttribute.GetPrimaryKey(value);

            return CustomsStatusCodeID(key);
        }

        /// <summary>
        /// ArrivalDateTime
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow ArrivalDateTime(System.DateTime? value)
        {
            Add("ArrivalDateTime", value);
            return this;
        }

        /// <summary>
        /// DeclarationUcr
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow DeclarationUcr(string value)
        {
            Add("DeclarationUcr", value);
            return this;
        }

        /// <summary>
        /// DeclarationUcrPartNumber
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow DeclarationUcrPartNumber(string value)
        {
            Add("DeclarationUcrPartNumber", value);
            return this;
        }

        /// <summary>
        /// CustomsStatusDateTime
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow CustomsStatusDateTime(System.DateTime? value)
        {
            Add("CustomsStatusDateTime", value);
            return this;
        }

        /// <summary>
        /// IsDeleted
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow IsDeleted(bool value)
        {
            Add("IsDeleted", value);
            return this;
        }

        /// <summary>
        /// CreatedOn
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow CreatedOn(System.DateTime value)
        {
            Add("CreatedOn", value);
            return this;
        }

        /// <summary>
        /// CreatedBy
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow CreatedBy(Guid value)
        {
            Add("CreatedBy", value);
            return this;
        }

        /// <summary>
        /// ModifiedOn
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow ModifiedOn(System.DateTime value)
        {
            Add("ModifiedOn", value);
            return this;
        }

        /// <summary>
        /// ModifiedBy
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IDepHeaderDirectDataRow.</returns>
        public IDepHeaderDirectDataRow ModifiedBy(Guid value)
        {
            Add("ModifiedBy", value);
            return this;
        }

    }
}
