/*
 * Builds up the column values of one [Ncts].[NctsDeclaration] row through a fluent interface. The
 * constructor hands the key and data context to DirectDataRow and names the table and its key
 * column. Each setter passes a literal column name and its value to the inherited Add and returns
 * the same row, so calls can be chained. Overloads that take an enum or another row first reduce
 * it to a Guid, then go through the matching Guid setter.
 */
using System;
using System.Data.Common;

namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary>
    /// Represents a row in the [Ncts].[NctsDeclaration] table.
    /// </summary>
    /// <remarks>Primary Key = NctsDeclarationID</remarks>
    internal class NctsDeclarationDirectDataRow : DirectDataRow, INctsDeclarationDirectDataRow
    {
        public NctsDeclarationDirectDataRow ( Guid primaryKey, DataContextBase dataContext)
            : base(primaryKey, dataContext)
        {
            // These are set after base(...) has already run, so anything the base constructor does
            // happens before the table and key column names are assigned.
            PrimaryKeyName = "NctsDeclarationID";
            TableName = "[Ncts].[NctsDeclaration]";
        }

        public INctsDeclarationDirectDataRow NctsDeclarationID(Guid value)
        {
            Add("NctsDeclarationID", value);
            return this;
        }

        public INctsDeclarationDirectDataRow NctsDeclarationTypeID(Guid value)
        {
            Add("NctsDeclarationTypeID", value);
            return this;
        }

        public INctsDeclarationDirectDataRow NctsDeclarationStatusID(Guid value)
        {
            Add("NctsDeclarationStatusID", value);
            return this;
        }
        
        /// <summary>
        /// Maps the enum member to its lookup-row Guid through PrimaryKeyAttribute, then writes it
        /// through the Guid overload, so both overloads end on the same NctsDeclarationStatusID
        /// column.
        /// </summary>
        public INctsDeclarationDirectDataRow NctsDeclarationStatusID(NctsDeclarationStatusEnum value)
        {
            Guid id = PrimaryKeyAttribute.GetPrimaryKey<NctsDeclarationStatusEnum>(value);
            return NctsDeclarationStatusID(id);
        }

        public INctsDeclarationDirectDataRow NctsMovementID(Guid value)
        {
            Add("NctsMovementID", value);
            return this;
        }

        /// <summary>
        /// Takes the key of an existing movement row. A null row throws NullReferenceException when
        /// PrimaryKey is read, before anything is added.
        /// </summary>
        public INctsDeclarationDirectDataRow NctsMovementID(INctsMovementDirectDataRow value)
        {
            return NctsMovementID(value.PrimaryKey);
        }

        public INctsDeclarationDirectDataRow DeclarantTradersIdentity(String value)
        {
            Add("DeclarantTradersIdentity", value);
            return this;
        }

        public INctsDeclarationDirectDataRow IsLocked(Boolean value)
        {
            Add("IsLocked", value);
            return this;
        }

        public INctsDeclarationDirectDataRow IsDeleted(Boolean value)
        {
            Add("IsDeleted", value);
            return this;
        }

        public INctsDeclarationDirectDataRow CreatedOn(DateTime value)
        {
            Add("CreatedOn", value);
            return this;
        }

        public INctsDeclarationDirectDataRow CreatedBy(Guid value)
        {
            Add("CreatedBy", value);
            return this;
        }

        /// <summary>
        /// Null is handed to Add unchanged, so an absent modification time needs no special
        /// handling here.
        /// </summary>
        public INctsDeclarationDirectDataRow ModifiedOn(DateTime? value)
        {
            Add("ModifiedOn", value);
            return this;
        }

        public INctsDeclarationDirectDataRow ModifiedBy(Guid? value)
        {
            Add("ModifiedBy", value);
            return this;
        }
    }
}
