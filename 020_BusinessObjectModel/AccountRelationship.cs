/*
 * Business object that links three accounts, in the roles customer, consignee and consignor, and
 * records when the link was created. CheckAndCreate refuses to build a link when any account is
 * null, when the consignor or consignee is single-use, or when a link for the same three accounts
 * already exists; in those cases it returns the null entity. IncoTerm, ValuationMethod,
 * ValuationAdjustment and the percentage are stored on a child AccountRelationshipDefault row.
 * That child is loaded or created on demand and deleted once all four values are empty. Validation
 * reports one error for each missing account.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class AccountRelationship : AccountRelationshipDataRow
    {
        #region Constructors

        private AccountRelationship()
            : this((DataRowBuilder) null)
        {
        }

        public AccountRelationship(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #endregion

        #region Custom Getters and Setters

        /// <summary>
        /// Both the getter and the setter go through GetAccountRelationshipDefault. Simply reading
        /// this property can therefore create a new default row when none is attached.
        /// </summary>
        public IncoTerm IncoTerm
        {
            get { return GetAccountRelationshipDefault().IncoTerm; }
            set
            {
                var accountRelationshipDefault = GetAccountRelationshipDefault();
                // A value that counts as a business-object null is replaced by the persistence
                // manager's null entity. That is the form ManageAccountRelationshipDefault tests
                // for when it decides whether the default row is empty.
                accountRelationshipDefault.IncoTerm = value.IsBusinessObjectNull()
                                                          ? PersistenceManager.GetNullEntity<IncoTerm>()
                                                          : value;
                // The cleanup runs after the assignment, so clearing the last remaining value
                // deletes the default row before listeners are notified.
                ManageAccountRelationshipDefault();
                OnPropertyChanged(this.GetMemberName(x => x.IncoTerm));
            }
        }

        public ValuationMethod ValuationMethod
        {
            get { return GetAccountRelationshipDefault().ValuationMethod; }
            set
            {
                var accountRelationshipDefault = GetAccountRelationshipDefault();
                accountRelationshipDefault.ValuationMethod = value.IsBusinessObjectNull()
                                                                 ? PersistenceManager.GetNullEntity<ValuationMethod>()
                                                                 : value;
                ManageAccountRelationshipDefault();
                OnPropertyChanged(this.GetMemberName(x => x.ValuationMethod));
            }
        }

        public ValuationAdjustment ValuationAdjustment
        {
            get { return GetAccountRelationshipDefault().ValuationAdjustment; }
            set
            {
                var accountRelationshipDefault = GetAccountRelationshipDefault();
                accountRelationshipDefault.ValuationAdjustment = value.IsBusinessObjectNull()
                                                                     ? PersistenceManager.GetNullEntity
                                                                           <ValuationAdjustment>()
                                                                     : value;
                ManageAccountRelationshipDefault();
                OnPropertyChanged(this.GetMemberName(x => x.ValuationAdjustment));
            }
        }

        /// <summary>
        /// No null-entity substitution is needed here. A null percentage counts as empty in
        /// ManageAccountRelationshipDefault.
        /// </summary>
        public Decimal? ValuationAdjustmentPercentage
        {
            get { return GetAccountRelationshipDefault().ValuationAdjustmentPercentage; }
            set
            {
                GetAccountRelationshipDefault().ValuationAdjustmentPercentage = value;
                ManageAccountRelationshipDefault();
                OnPropertyChanged(this.GetMemberName(x => x.ValuationAdjustmentPercentage));
            }
        }

        #endregion

        #region Factory Methods

        /// <summary>
        /// Only CreatedOn is filled in. Customer, consignee and consignor stay unset, so
        /// ValidateThis returns three errors until they are assigned.
        /// </summary>
        public static AccountRelationship Create(PersistenceManager persMgr)
        {
            var accountRelationship = Create<AccountRelationship>(persMgr);
            // The timestamp is local time from DateTime.Now, not UTC.
            accountRelationship.CreatedOn = DateTime.Now;
            return accountRelationship;
        }

        public static AccountRelationship Create(PersistenceManager persMgr, Account customer, Account consignee, Account consignor)
        {
            var accountRelationship = Create<AccountRelationship>(persMgr);
            accountRelationship.Customer = customer;
            accountRelationship.Consignee = consignee;
            accountRelationship.Consignor = consignor;
            accountRelationship.CreatedOn = DateTime.Now;
            return accountRelationship;
        }

        /// <summary>
        /// Never throws for a refused relationship. Callers must test the result with
        /// IsBusinessObjectNull to find out whether a row was created.
        /// </summary>
        public static AccountRelationship CheckAndCreate(PersistenceManager persMgr, Account customer, Account consignee, Account consignor)
        {
            return CanCreateRelationship(persMgr, customer, consignee, consignor)
                       ? Create(persMgr, customer, consignee, consignor)
                       : persMgr.GetNullEntity<AccountRelationship>();
        }

        /// <summary>
        /// The null checks come first, so IsSingleUse is never read on a null account. The query
        /// runs only when the cheaper checks pass. For example, a single-use consignee returns
        /// false without any database lookup. The customer's IsSingleUse is not checked.
        /// </summary>
        private static Boolean CanCreateRelationship(PersistenceManager persMgr, Account customer, Account consignee, Account consignor)
        {
            if (customer.IsBusinessObjectNull() || consignee.IsBusinessObjectNull() || consignor.IsBusinessObjectNull())
            {
                return false;
            }
            if (consignor.IsSingleUse || consignee.IsSingleUse)
            {
                return false;
            }
            var query = AccountRelationshipQueries.GetAccountRelationship(customer, consignee, consignor);
            // The query is built from all three accounts. Any existing match blocks creation, so
            // this path creates at most one relationship per customer, consignee and consignor
            // combination.
            return persMgr.GetEntities<AccountRelationship>(query).Count == 0;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Ensures a live default row exists and returns it. When the relation yields null, or a
        /// Detached or Deleted row, the default is queried through the persistence manager. The
        /// returned entity is not used directly; instead the relation property is read again
        /// afterwards. If that still gives a null entity or a detached or deleted row, a new
        /// default is created and linked to this relationship. The final return reads the relation
        /// once more.
        /// </summary>
        private AccountRelationshipDefault GetAccountRelationshipDefault()
        {
            if (AccountRelationshipDefault == null || AccountRelationshipDefault.RowState == DataRowState.Detached ||
                AccountRelationshipDefault.RowState == DataRowState.Deleted)
            {
                PersistenceManager.GetEntity<AccountRelationshipDefault>(
                    AccountRelationshipQueries.GetAccountRelationshipDefault(this));
                if (AccountRelationshipDefault.IsBusinessObjectNull() || AccountRelationshipDefault.RowState == DataRowState.Detached || AccountRelationshipDefault.RowState == DataRowState.Deleted)
                {
                    BusinessObjectModel.AccountRelationshipDefault.Create(this);
                }
            }
            return AccountRelationshipDefault;
        }

        /// <summary>
        /// Deletes the default row once it holds nothing. That means IncoTerm, ValuationMethod and
        /// ValuationAdjustment are all null entities and the percentage has no value. Example: with
        /// the three references already null, setting ValuationAdjustmentPercentage to null deletes
        /// the row, and the next property read makes a fresh one.
        /// </summary>
        private void ManageAccountRelationshipDefault()
        {
            if (AccountRelationshipDefault.IsBusinessObjectNull())
            {
                return;
            }
            if (AccountRelationshipDefault.IncoTerm.IsBusinessObjectNull() &&
                AccountRelationshipDefault.ValuationMethod.IsBusinessObjectNull() &&
                AccountRelationshipDefault.ValuationAdjustment.IsBusinessObjectNull())
            {
                if (!AccountRelationshipDefault.ValuationAdjustmentPercentage.HasValue)
                {
                    AccountRelationshipDefault.Delete();
                }
            }
        }

        #endregion

        #region IValidatable Members

        /// <summary>
        /// Collects the customer, consignee and consignor checks in that order. The list is empty
        /// when all three accounts are set.
        /// </summary>
        public override IEnumerable<IFailedValidationResult> ValidateThis()
        {
            var results = new List<IFailedValidationResult>();
            results.AddRange(ValidateCustomer());
            results.AddRange(ValidateConsignee());
            results.AddRange(ValidateConsignor());
            return results;
        }

        /// <summary>
        /// Filters the full result by type. Every rule in this class reports
        /// FailedValidationType.Error, so asking for any other type gives an empty list.
        /// </summary>
        public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
        {
            return ValidateThis().Where(failedValidationResult => failedValidationResult.ErrorType == validationType).ToList();
        }

        /// <summary>
        /// Returns a single Error with a resource message and a fixed rule name when no customer is
        /// set; otherwise it returns an empty list. The consignee and consignor checks below follow
        /// the same shape.
        /// </summary>
        private IEnumerable<IFailedValidationResult> ValidateCustomer()
        {
            if (Customer.IsBusinessObjectNull())
            {
                return new List<IFailedValidationResult>
                           {
                               new FailedValidationResult
                                   {
                                       ErrorMessage = ClientResources.AccountRelationshipCustomerMustBeSelected,
                                       ErrorType = FailedValidationType.Error,
                                       RuleName = "AccountRelationshipCustomerMustBeSelected"
                                   }
                           };
            }
            return new List<IFailedValidationResult>();
        }

        private IEnumerable<IFailedValidationResult> ValidateConsignee()
        {
            if (Consignee.IsBusinessObjectNull())
            {
                return new List<IFailedValidationResult>
                           {
                               new FailedValidationResult
                                   {
                                       ErrorMessage = ClientResources.AccountRelationshipConsigneeMustBeSelected,
                                       ErrorType = FailedValidationType.Error,
                                       RuleName = "AccountRelationshipConsigneeMustBeSelected"
                                   }
                           };
            }
            return new List<IFailedValidationResult>();
        }

        private IEnumerable<IFailedValidationResult> ValidateConsignor()
        {
            if (Consignor.IsBusinessObjectNull())
            {
                return new List<IFailedValidationResult>
                           {
                               new FailedValidationResult
                                   {
                                       ErrorMessage = ClientResources.AccountRelationshipConsignorMustBeSelected,
                                       ErrorType = FailedValidationType.Error,
                                       RuleName = "AccountRelationshipConsignorMustBeSelected"
                                   }
                           };
            }
            return new List<IFailedValidationResult>();
        }

        #endregion
    }
}
