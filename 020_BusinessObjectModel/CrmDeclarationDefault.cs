/*
 * Wraps an account's declaration-default data row and keeps its CFSP-dependent settings in line
 * with the CfspAuthorised flag. Five settings can only take a non-null value while CfspAuthorised
 * is true: the supplementary-declarations flag, the FSD flag and the SFD, ISD and ISW CPC codes.
 * Otherwise their setters throw InvalidPropertyValueException. Clearing CfspAuthorised nulls all
 * five through ResetCfspConfiguration. Instances come from the internal Create factory, which ties
 * each one to an account, and branch references are added and removed through the instance.
 */
using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Client item.
    /// </summary>
	[System.SerializableAttribute()]
	public sealed class CrmDeclarationDefault : CYRETIX.Sequoia.BusinessObjectModel.CrmDeclarationDefaultDataRow
    {
        #region Construct

        /// <summary>
        /// The parameterless constructor is private and chains to the public constructor with a
        /// null row builder.
        /// </summary>
        private CrmDeclarationDefault()
            : this(null)
        {
        }

        /// <summary>
        /// Create a new CrmDeclarationDefault instance.
        /// </summary>
        public CrmDeclarationDefault(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Whether the account is CFSP authorised.
        /// </summary>
        public override bool CfspAuthorised
        {
            get
            {
                return base.CfspAuthorised;
            }
            set
            {
                // The value is stored first, and the check below reads the stored flag back rather
                // than the incoming value, so the reset follows whatever the base row kept.
                base.CfspAuthorised = value;

                // Only a change to false triggers a reset, and setting true leaves the five
                // settings as they are. For example, with RequiresFsd true and DefaultSfdCpcCode
                // set, assigning false leaves both null, and assigning false again just nulls them
                // again.
                if (!base.CfspAuthorised)
                {
                    ResetCfspConfiguration();
                }

            }
        }

        /// <summary>
        /// Whether the declaration requires supplementary declarations.
        /// </summary>
        public override bool? RequiresSupplementaryDeclarations
        {
            get
            {
                return base.RequiresSupplementaryDeclarations;
            }
            set
            {
                // Any value with HasValue is rejected when not authorised, including false, so
                // only null gets through. For example, setting RequiresSupplementaryDeclarations
                // to false on an unauthorised row throws, while setting it to null is stored.
                if (value.HasValue && !this.CfspAuthorised)
                {
                    throw new CYRETIX.Common.InvalidPropertyValueException(
                        string.Format(CYRETIX.Sequoia.BusinessObjectModel.Properties.Resources.CrmDeclarationDefaulCannotSetPropertyIfNotCFSPAuthorised,
                        this.GetMemberName(x => x.RequiresSupplementaryDeclarations)));
                }

                base.RequiresSupplementaryDeclarations = value;
            }
        }

        /// <summary>
        /// Whether FSD is required.
        /// </summary>
        public override bool? RequiresFsd
        {
            get
            {
                return base.RequiresFsd;
            }
            set
            {
                // Same rule as RequiresSupplementaryDeclarations: both true and false throw unless
                // CfspAuthorised is true.
                if (value.HasValue && !this.CfspAuthorised)
                {
                    throw new CYRETIX.Common.InvalidPropertyValueException(
                        string.Format(CYRETIX.Sequoia.BusinessObjectModel.Properties.Resources.CrmDeclarationDefaulCannotSetPropertyIfNotCFSPAuthorised,
                        this.GetMemberName(x => x.RequiresFsd)));
                }

                base.RequiresFsd = value;

            }
        }

        /// <summary>
        /// Default SFD Cpc Code.
        /// 
        /// Default: Defined by CFSP, otherwise null.
        /// </summary>
        public override string DefaultSfdCpcCode
        {
            get
            {
                return base.DefaultSfdCpcCode;
            }
            set
            {
                // An empty string is non-null, so it is rejected like any other code when not
                // authorised; only null is accepted.
                if (value != null && !this.CfspAuthorised)
                {
                    throw new CYRETIX.Common.InvalidPropertyValueException(
                        string.Format(CYRETIX.Sequoia.BusinessObjectModel.Properties.Resources.CrmDeclarationDefaulCannotSetPropertyIfNotCFSPAuthorised,
                        this.GetMemberName(x => x.DefaultSfdCpcCode)));
                }

                base.DefaultSfdCpcCode = value;

            }
        }

        /// <summary>
        /// Default ISD Cpc Code.
        /// 
        /// Default: Defined by CFSP, otherwise null.
        /// </summary>
        public override string DefaultIsdCpcCode
        {
            get
            {
                return base.DefaultIsdCpcCode;
            }
            set
            {
                // The same null-only rule as DefaultSfdCpcCode applies while not authorised.
                if (value != null && !this.CfspAuthorised)
                {
                    throw new CYRETIX.Common.InvalidPropertyValueException(
                        string.Format(CYRETIX.Sequoia.BusinessObjectModel.Properties.Resources.CrmDeclarationDefaulCannotSetPropertyIfNotCFSPAuthorised,
                        this.GetMemberName(x => x.DefaultIsdCpcCode)));
                }

                base.DefaultIsdCpcCode = value;
            }
        }

        /// <summary>
        /// Default ISW Cpc Code.
        /// 
        /// Default: Defined by CFSP, otherwise null.
        /// </summary>
        public override string DefaultIswCpcCode
        {
            get
            {
                return base.DefaultIswCpcCode;
            }
            set
            {
                // The same null-only rule as the other default CPC codes applies while not
                // authorised.
                if (value != null && !this.CfspAuthorised)
                {
                    throw new CYRETIX.Common.InvalidPropertyValueException(
                        string.Format(CYRETIX.Sequoia.BusinessObjectModel.Properties.Resources.CrmDeclarationDefaulCannotSetPropertyIfNotCFSPAuthorised,
                        this.GetMemberName(x => x.DefaultIswCpcCode)));
                }

                base.DefaultIswCpcCode = value;
            }
        }

        #endregion

        #region Factory Methods

        internal static CrmDeclarationDefault Create(Account accountToAssociateTo)
        {
            // The row is created through the account's persistence manager, and a null account
            // fails here with a NullReferenceException.
            var newInstance = CYRETIXBusinessObject.Create<CrmDeclarationDefault>(accountToAssociateTo.PersistenceManager);
            // The account link is set before returning, so callers always receive an instance
            // already associated with the given account.
            newInstance.Account = accountToAssociateTo;
            return newInstance;
        }

        #endregion

        #region Methods

        #region Branch Reference

        /// <summary>
        /// Adds a new branch reference to the declaration default.
        /// </summary>
        [CYRETIX.Sequoia.BusinessObjectModel.Attributes.ReadOnlyAddMethod("CrmDeclarationDefaultBranchReference")]
        public CYRETIX.Sequoia.BusinessObjectModel.CrmDeclarationDefaultBranchReference AddDefaultBranchReference()
        {
            // Delegates to the branch reference factory, passing this declaration default.
            return CYRETIX.Sequoia.BusinessObjectModel.CrmDeclarationDefaultBranchReference.Create(this);
        }

        /// <summary>
        /// Removes a branch reference from the declaration default.
        /// </summary>
        [CYRETIX.Sequoia.BusinessObjectModel.Attributes.ReadOnlyRemoveMethod("CrmDeclarationDefaultBranchReference")]
        public void RemoveDefaultBranchReference(CYRETIX.Sequoia.BusinessObjectModel.CrmDeclarationDefaultBranchReference branchReferenceToRemove)
        {
            // A reference is deleted only if it is found in this default's collection. Any other
            // reference raises InvalidOperationException naming the account's short code, and
            // nothing is deleted.
            if (this.CrmDeclarationDefaultBranchReferences.Contains(branchReferenceToRemove))
            {
                ((FensaFen.Persistence.Entity)(branchReferenceToRemove)).Delete();
            }
            else
            {
                throw new System.InvalidOperationException("Branch Reference not associated to Declaration Default for associated account: [" + this.Account.ShortCode + "]");
            }
        }

        #endregion

        #region Private Methods


        /// <summary>
        /// Nulls every CFSP-dependent setting through the guarded setters. Those setters accept
        /// null, so this works even though CfspAuthorised already reads false when it is called.
        /// </summary>
        private void ResetCfspConfiguration()
        {
            this.RequiresSupplementaryDeclarations = default(System.Nullable<bool>);
            this.RequiresFsd = default(System.Nullable<bool>);
            this.DefaultSfdCpcCode = null;
            this.DefaultIsdCpcCode = null;
            this.DefaultIswCpcCode = null;
        }

        #endregion

        #endregion
    }
}
