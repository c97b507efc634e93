namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    /// <summary>
    /// Represents an actual implementation of the 
    ///  <see cref="QuanebexCommunityHandlingCodeView"/> Direct Data Row.
    /// </summary>
    internal class QuanebexCommunityHandlingCodeDirectViewDataRow 
        : DirectDataRow, IQuanebexCommunityHandlingCodeViewDirectDataRow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QuanebexCommunityHandlingCodeDirectViewDataRow"/> class.
        /// </summary>
        /// <param name="primaryKey">The primary key value.</param>
        /// <param name="dataContext">The data context.</param>
        public QuanebexCommunityHandlingCodeDirectViewDataRow(Guid primaryKey, DataContextBase dataContext)
            : base(primaryKey, dataContext)
        {
            PrimaryKeyName = "QuanebexCommunityHandlingCodeID";
            TableName = "[Ccsuk].[QuanebexCommunityHandlingCodeView]";
        }

        /// <summary>
        /// QuanebexCommunityHandlingCodeID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IQuanebexCommunityHandlingCodeViewDirectDataRow.</returns>
        public IQuanebexCommunityHandlingCodeViewDirectDataRow QuanebexCommunityHandlingCodeID(Guid value)
        {
            Add("QuanebexCommunityHandlingCodeID", value);
            return this;
        }

        /// <summary>
        /// ErtsInventoryID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IQuanebexCommunityHandlingCodeViewDirectDataRow.</returns>
        public IQuanebexCommunityHandlingCodeViewDirectDataRow ErtsInventoryID(Guid value)
        {
            Add("ErtsInventoryID", value);
            return this;
        }

        /// <summary>
        /// CommunityHandlingCode
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IQuanebexCommunityHandlingCodeViewDirectDataRow.</returns>
        public IQuanebexCommunityHandlingCodeViewDirectDataRow CommunityHandlingCode(string value)
        {
            Add("CommunityHandlingCode", value);
            return this;
        }

    }
}
