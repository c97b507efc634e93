namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    /// <summary>
    /// Represents an actual implementation of the 
    ///  <see cref="JobHeader"/> Direct Data Row.
    /// </summary>
    internal class JobHeaderDirectDataRow 
        : DirectDataRow, IJobHeaderDirectDataRow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JobHeaderDirectDataRow"/> class.
        /// </summary>
        /// <param name="primaryKey">The primary key value.</param>
        /// <param name="dataContext">The data context.</param>
        public JobHeaderDirectDataRow(Guid primaryKey, DataContextBase dataContext)
            : base(primaryKey, dataContext)
        {
            PrimaryKeyName = "JobHeaderID";
            TableName = "[Job].[JobHeader]";
        }

        /// <summary>
        /// JobHeaderID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow JobHeaderID(Guid value)
        {
            Add("JobHeaderID", value);
            return this;
        }

        /// <summary>
        /// JobTypeID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow JobTypeID(Guid value)
        {
            Add("JobTypeID", value);
            return this;
        }

        /// <summary>
        /// JobTypeID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow JobTypeID(JobTypeEnum value)
        {
            var key = PrimaryKeyAttribute.GetPrimaryKey(value);

            return JobTypeID(key);
        }

        /// <summary>
        /// ShipmentID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow ShipmentID(Guid? value)
        {
            Add("ShipmentID", value);
            return this;
        }

        /// <summary>
        /// ShipmentID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow ShipmentID(IShipmentDirectDataRow value)
        {
            return ShipmentID(value.PrimaryKey);
        }

        /// <summary>
        /// CustomerAccountID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow CustomerAccountID(Guid value)
        {
            Add("CustomerAccountID", value);
            return this;
        }

        /// <summary>
        /// CustomerAccountID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow CustomerAccountID(IAccountDirectDataRow value)
        {
            return CustomerAccountID(value.PrimaryKey);
        }

        /// <summary>
        /// ConsignorAccountID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow ConsignorAccountID(Guid? value)
        {
            Add("ConsignorAccountID", value);
            return this;
        }

        /// <summary>
        /// ConsignorAccountID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow ConsignorAccountID(IAccountDirectDataRow value)
        {
            return ConsignorAccountID(value.PrimaryKey);
        }

        /// <summary>
        /// ConsigneeAccountID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow ConsigneeAccountID(Guid? value)
        {
            Add("ConsigneeAccountID", value);
            return this;
        }

        /// <summary>
        /// ConsigneeAccountID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow ConsigneeAccountID(IAccountDirectDataRow value)
        {
            return ConsigneeAccountID(value.PrimaryKey);
        }

        /// <summary>
        /// OriginUnLocationID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow OriginUnLocationID(Guid? value)
        {
            Add("OriginUnLocationID", value);
            return this;
        }

        /// <summary>
        /// DestinationUnLocationID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow DestinationUnLocationID(Guid? value)
        {
            Add("DestinationUnLocationID", value);
            return this;
        }

        /// <summary>
        /// CurrencyID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow CurrencyID(Guid? value)
        {
            Add("CurrencyID", value);
            return this;
        }

        /// <summary>
        /// TeamID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow TeamID(Guid? value)
        {
            Add("TeamID", value);
            return this;
        }

        /// <summary>
        /// CommunityTransitID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow CommunityTransitID(Guid? value)
        {
            Add("CommunityTransitID", value);
            return this;
        }

        /// <summary>
        /// JobReference
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow JobReference(string value)
        {
            Add("JobReference", value);
            return this;
        }

        /// <summary>
        /// Packages
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow Packages(int? value)
        {
            Add("Packages", value);
            return this;
        }

        /// <summary>
        /// GrossWeight
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow GrossWeight(double? value)
        {
            Add("GrossWeight", value);
            return this;
        }

        /// <summary>
        /// FreightCharges
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow FreightCharges(decimal? value)
        {
            Add("FreightCharges", value);
            return this;
        }

        /// <summary>
        /// TransportCosts
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow TransportCosts(decimal? value)
        {
            Add("TransportCosts", value);
            return this;
        }

        /// <summary>
        /// GoodsDescription
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow GoodsDescription(string value)
        {
            Add("GoodsDescription", value);
            return this;
        }

        /// <summary>
        /// UniqueConsignmentReference
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow UniqueConsignmentReference(string value)
        {
            Add("UniqueConsignmentReference", value);
            return this;
        }

        /// <summary>
        /// IsPendingDisassociation
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow IsPendingDisassociation(bool value)
        {
            Add("IsPendingDisassociation", value);
            return this;
        }

        /// <summary>
        /// IsPendingDepAmendment
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow IsPendingDepAmendment(bool value)
        {
            Add("IsPendingDepAmendment", value);
            return this;
        }

        /// <summary>
        /// Finalised
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow Finalised(System.DateTime? value)
        {
            Add("Finalised", value);
            return this;
        }

        /// <summary>
        /// IsDeleted
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow IsDeleted(bool value)
        {
            Add("IsDeleted", value);
            return this;
        }

        /// <summary>
        /// CreatedOn
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow CreatedOn(System.DateTime value)
        {
            Add("CreatedOn", value);
            return this;
        }

        /// <summary>
        /// CreatedBy
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow CreatedBy(Guid value)
        {
            Add("CreatedBy", value);
            return this;
        }

        /// <summary>
        /// ModifiedOn
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow ModifiedOn(System.DateTime value)
        {
            Add("ModifiedOn", value);
            return this;
        }

        /// <summary>
        /// ModifiedBy
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IJobHeaderDirectDataRow.</returns>
        public IJobHeaderDirectDataRow ModifiedBy(Guid value)
        {
            Add("ModifiedBy", value);
            return this;
        }

    }
}
