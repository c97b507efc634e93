/*
 * Builds RdbQuery objects that select Account rows or rows of related entities such as account
 * relationships and account addresses, with one static factory method per search. No method here
 * runs a query; each only builds one and returns it for the caller to execute. Clauses added with
 * no operator are combined with AND, and an AddOperator call placed after two clauses joins those
 * two, so the order of AddClause and AddOperator calls sets the grouping. Many searches keep only
 * active accounts and some also drop single-use accounts. GetFullAccountSpan extends
 * GetBaseAccountQuery, and the two-argument short-code/EORI search extends the one-argument one.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  /// <summary>
  /// Stateless: every call returns a new query object, so a caller may add clauses to its result
  /// without affecting later calls.
  /// </summary>
  public static class AccountQueries
  {
    #region public RdbQuery GetBaseAccountQuery()
    /// <summary>
    /// Base account query
    /// </summary>
    /// <returns>base query</returns>
    public static RdbQuery GetBaseAccountQuery()
    {
      // No clause is added, so the query covers every account, active or not, including single-use
      // ones.
      RdbQuery baseAccountsQuery = new RdbQuery(typeof(Account));

      // Spans name the related entities (addresses, type memberships, contact, creator and
      // modifier) to be loaded along with each account, so callers can read those relations from
      // the results.
      baseAccountsQuery.AddSpan(EntityRelations.Account_AccountAddress);
      baseAccountsQuery.AddSpan(EntityRelations.Account_AccountTypeMembership);
      baseAccountsQuery.AddSpan(EntityRelations.Account_Contact);
      baseAccountsQuery.AddSpan(EntityRelations.Account_CreatedBy);
      baseAccountsQuery.AddSpan(EntityRelations.Account_ModifiedBy);

      return baseAccountsQuery;
    }
    #endregion

    #region public RdbQuery GetAllActiveAccountsQuery()
    /// <summary>
    /// Get all Active Accounts
    /// </summary>
    public static RdbQuery GetAllActiveAccountsQuery()
    {
      // The first clause comes from the constructor; the single-use clause below has no operator
      // after it, so it is ANDed: active and not single-use.
      RdbQuery accountsQuery = new RdbQuery(
                            typeof(Account),
                            EntityPropertyDescriptors.Account.IsActive.Name,
                            EntityQueryOp.EQ,
                            true);

      //add clause to stop us returning single use accounts (GMR-457): implicit AND operator
      accountsQuery.AddClause(AccountDataRow.IsSingleUseEntityColumn, EntityQueryOp.EQ, false);

      return accountsQuery;
    }
    #endregion

    #region public RdbQuery GetLiveAccountsByMatchingShortCodeOrEori(string searchString)
    /// <summary>
    /// Get all Live Accounts By ShortCode Or Eori
    /// </summary>
    public static RdbQuery GetLiveAccountsByMatchingShortCodeOrEori(string searchString)
    {
      // Mixed matching: the short code is matched by prefix while the EORI must equal the whole
      // search string. For "AB", short code "AB12" or EORI exactly "AB" qualifies, but EORI "AB12"
      // does not.
      RdbQuery accountsQuery = new RdbQuery(
                            typeof(Account),
                            EntityPropertyDescriptors.Account.ShortCode.Name,
                            EntityQueryOp.StartsWith,
                            searchString);

      accountsQuery.AddClause(
                    EntityPropertyDescriptors.Account.Eori.Name,
                    EntityQueryOp.EQ,
                    searchString);
      // Added after the EORI clause, this Or joins it with the short-code clause from the
      // constructor, giving (short code OR EORI) before the active test is added.
      accountsQuery.AddOperator(EntityBooleanOp.Or);

      // No operator follows, so this clause is ANDed with the grouped OR: an inactive account
      // whose short code matches is still excluded.
      accountsQuery.AddClause(
                    EntityPropertyDescriptors.Account.IsActive.Name,
                    EntityQueryOp.EQ,
                    true);

      return accountsQuery;
    }
    #endregion

    #region public RdbQuery GetLiveAccountsByMatchingShortCode(string searchString)
    /// <summary>
    /// Get all Live Accounts By ShortCode
    /// </summary>
    public static RdbQuery GetLiveAccountsByMatchingShortCode(string searchString)
    {
      // Prefix match only, so a short search string such as "A" can return many accounts; unlike
      // the all-active query, single-use accounts are not filtered out.
      RdbQuery accountsQuery = new RdbQuery(
                            typeof(Account),
                            EntityPropertyDescriptors.Account.ShortCode.Name,
                            EntityQueryOp.StartsWith,
                            searchString);

      accountsQuery.AddClause(
                    EntityPropertyDescriptors.Account.IsActive.Name,
                    EntityQueryOp.EQ,
                    true);
      return accountsQuery;
    }
    #endregion

    #region public RdbQuery GetLiveAccountsByShortCode(string searchString)
    /// <summary>
    /// Get live account by short code
    /// </summary>
    public static RdbQuery GetLiveAccountsByShortCode(string searchString)
    {
      // Exact match on the short code, so "AB" does not match "AB12"; the result can still hold
      // several rows if short codes repeat.
      RdbQuery accountsQuery = new RdbQuery(
                            typeof(Account),
                            EntityPropertyDescriptors.Account.ShortCode.Name,
                            EntityQueryOp.EQ,
                            searchString);

      accountsQuery.AddClause(
                    EntityPropertyDescriptors.Account.IsActive.Name,
                    EntityQueryOp.EQ,
                    true);
      return accountsQuery;
    }
    #endregion

    #region public RdbQuery GetLiveAccountsByMatchingEori(string searchString)
    /// <summary>
    /// Get live accounts by matching Eori
    /// </summary>
    public static RdbQuery GetLiveAccountsByMatchingEori(string searchString)
    {
      // Same shape as the short-code prefix search, but on the EORI column; single-use accounts
      // are not excluded.
      RdbQuery accountsQuery = new RdbQuery(
                            typeof(Account),
                            EntityPropertyDescriptors.Account.Eori.Name,
                            EntityQueryOp.StartsWith,
                            searchString);

      accountsQuery.AddClause(
                    EntityPropertyDescriptors.Account.IsActive.Name,
                    EntityQueryOp.EQ,
                    true);
      return accountsQuery;
    }
    #endregion

    #region public RdbQuery GetLiveAccountsByExactMatchShortCodeOrEori(string searchString)
    /// <summary>
    /// Get live account by exact matching
    /// </summary>
    public static RdbQuery GetLiveAccountsByExactMatchShortCodeOrEori(string searchString)
    {
      // Both short code and EORI must equal the search string exactly; only the active filter is
      // ANDed on after the OR group.
      RdbQuery accountsQuery = new RdbQuery(
                            typeof(Account),
                            EntityPropertyDescriptors.Account.ShortCode.Name,
                            EntityQueryOp.EQ,
                            searchString);

      accountsQuery.AddClause(
                    EntityPropertyDescriptors.Account.Eori.Name,
                    EntityQueryOp.EQ,
                    searchString);
      // Joins the EORI clause with the short-code clause; without it the three clauses would all
      // be ANDed, needing both columns to match.
      accountsQuery.AddOperator(EntityBooleanOp.Or);

      accountsQuery.AddClause(
                    EntityPropertyDescriptors.Account.IsActive.Name,
                    EntityQueryOp.EQ,
                    true);

      return accountsQuery;
    }
    #endregion

    #region public RdbQuery GetLiveAccountsByMatchingShortCodeOrEori(string searchString, bool foreignAccountsOnly)
    /// <summary>
    /// Get all Live Accounts By ShortCode Or Eori
    /// </summary>
    public static RdbQuery GetLiveAccountsByMatchingShortCodeOrEori(string searchString, bool foreignAccountsOnly)
    {
      // Starts from the one-argument search, so the country clause is ANDed onto (short code
      // prefix OR exact EORI) AND active.
      RdbQuery accountsQuery = GetLiveAccountsByMatchingShortCodeOrEori(searchString);

      // true selects NE, keeping accounts whose CountryID differs from the fixed id below; false
      // selects EQ, keeping only accounts with that id.
      EntityQueryOp countryRelation = foreignAccountsOnly ? EntityQueryOp.NE : EntityQueryOp.EQ;
      // The country id is a fixed Guid built inline on each call; a null CountryID row is handled
      // by the query engine's NE/EQ rules, not here.
      accountsQuery.AddClause(
                    EntityPropertyDescriptors.Account.CountryID.Name,
                    countryRelation,
                    new Guid("fc2fc923-f511-4ff6-a0a9-934539322749"));

      return accountsQuery;
    }
    #endregion

    #region public RdbQuery GetAccountQuery(Account accountToAssociateTo)
    /// <summary>
    /// Get account
    /// </summary>
    public static RdbQuery GetAccountQuery(Account accountToAssociateTo)
    {
      // Only the AccountID of the passed account is used; a null argument throws
      // NullReferenceException here, while the query is built. No active filter is added.
      return new RdbQuery(
                   typeof(Account),
                   AccountDataRow.AccountIDEntityColumn,
                   EntityQueryOp.EQ,
                   accountToAssociateTo.AccountID);
    }
    #endregion

    #region public RdbQuery GetAccountRelationshipsQuery(Account account)
    /// <summary>
    /// Get account relationship
    /// </summary>
    public static RdbQuery GetAccountRelationshipsQuery(Account account)
    {
      // Targets relationship rows rather than accounts, finding every relationship in which the
      // account takes any of the three roles.
      RdbQuery accountRelationshipQuery = new RdbQuery(typeof(AccountRelationship));
      accountRelationshipQuery.AddClause(
                                 AccountRelationshipDataRow.ConsigneeIDEntityColumn,
                                 EntityQueryOp.EQ,
                                 account.AccountID);
      accountRelationshipQuery.AddClause(
                                 AccountRelationshipDataRow.ConsignorIDEntityColumn,
                                 EntityQueryOp.EQ,
                                 account.AccountID);
      // Joins the consignor clause with the consignee clause.
      accountRelationshipQuery.AddOperator(EntityBooleanOp.Or);

      accountRelationshipQuery.AddClause(
                                 AccountRelationshipDataRow.CustomerIDEntityColumn,
                                 EntityQueryOp.EQ,
                                 account.AccountID);
      // Joins the customer clause with the consignee-or-consignor group, so a row matches when the
      // account is consignee, consignor or customer.
      accountRelationshipQuery.AddOperator(EntityBooleanOp.Or);

      // Spans load the account at each end of every matched relationship, so callers can read the
      // consignee, consignor and customer accounts.
      accountRelationshipQuery.AddSpan(EntityRelations.Account_AccountRelationship_Consignee);
      accountRelationshipQuery.AddSpan(EntityRelations.Account_AccountRelationship_Consignor);
      accountRelationshipQuery.AddSpan(EntityRelations.Account_AccountRelationship_Customer);

      return accountRelationshipQuery;
    }
    #endregion

    #region public RdbQuery GetAccountPrimaryAddress(Account account)
    /// <summary>
    /// Get a account address for a given account.
    /// </summary>
    public static RdbQuery GetAccountPrimaryAddress(Account account)
    {
      // Queries address rows for one account; a null account throws NullReferenceException when
      // its AccountID is read.
      RdbQuery accountRelationshipQuery = new RdbQuery(typeof(AccountAddress));
      accountRelationshipQuery.AddClause(
                                AccountAddressDataRow.AccountIDEntityColumn,
                                 EntityQueryOp.EQ,
                                 account.AccountID);

      // ANDed with the account clause: only rows flagged primary; if several rows carry the flag,
      // all are returned.
      accountRelationshipQuery.AddClause(
                                AccountAddressDataRow.IsPrimaryAddressEntityColumn,
                                 EntityQueryOp.EQ,
                                 true);

      // Spans back along the account-address relation so the owning account comes with each
      // address.
      accountRelationshipQuery.AddSpan(EntityRelations.Account_AccountAddress);

      return accountRelationshipQuery;
    }
    #endregion

    #region public RdbQuery GetLiveAccountsByMatchingShortCodeOrNameOrTin(string searchString)
    /// <summary>
    /// Get all Live Accounts By ShortCode Or Name or Tin
    /// </summary>
    public static RdbQuery GetLiveAccountsByMatchingShortCodeOrNameOrTin(string searchString)
    {
      // Prefix search across short code, name and EORI: for "SMI", short code "SMI01", name "Smith
      // Ltd" or EORI "SMI9" each qualify, subject to case rules of the database.
      RdbQuery accountsQueryResult = new RdbQuery(
                            typeof(Account),
                            EntityPropertyDescriptors.Account.ShortCode.Name,
                            EntityQueryOp.StartsWith,
                            searchString);

      accountsQueryResult.AddClause(
                          EntityPropertyDescriptors.Account.Name_.Name,
                          EntityQueryOp.StartsWith,
                          searchString);
      // Joins the name clause with the short-code clause.
      accountsQueryResult.AddOperator(EntityBooleanOp.Or);

      accountsQueryResult.AddClause(
                    EntityPropertyDescriptors.Account.Eori.Name,
                    EntityQueryOp.StartsWith,
                    searchString);
      // Adds EORI to the OR group, giving (short code OR name OR EORI).
      accountsQueryResult.AddOperator(EntityBooleanOp.Or);

      accountsQueryResult.AddClause(
                    EntityPropertyDescriptors.Account.IsActive.Name,
                    EntityQueryOp.EQ,
                    true);
      // Explicit And joins the active clause to the OR group; the single-use clause after it is
      // ANDed implicitly.
      accountsQueryResult.AddOperator(EntityBooleanOp.And);

      //add clause to stop us returning single use accounts (GMR-457): implicit AND operator
      accountsQueryResult.AddClause(
                        EntityPropertyDescriptors.Account.IsSingleUse.Name,
                        EntityQueryOp.EQ,
                        false);

      return accountsQueryResult;
    }
    #endregion

    #region public RdbQuery GetLiveNonSingleUseAccountsByExactMatchingShortCodeOrNameOrTin(string searchString)
    /// <summary>
    /// Get all live non-single use accounts by exact matching short code, name or EORI
    /// </summary>
    public static RdbQuery GetLiveNonSingleUseAccountsByExactMatchingShortCodeOrNameOrTin(string searchString)
    {
      // Exact-match version of the prefix search: short code, name or EORI must equal the whole
      // search string, then active and not single-use.
      RdbQuery accountsQueryResult = new RdbQuery(
                            typeof(Account),
                            EntityPropertyDescriptors.Account.ShortCode.Name,
                            EntityQueryOp.EQ,
                            searchString);

      accountsQueryResult.AddClause(
                          EntityPropertyDescriptors.Account.Name_.Name,
                          EntityQueryOp.EQ,
                          searchString);
      // Joins name to short code, then the next Or adds EORI to the group.
      accountsQueryResult.AddOperator(EntityBooleanOp.Or);

      accountsQueryResult.AddClause(
                    EntityPropertyDescriptors.Account.Eori.Name,
                    EntityQueryOp.EQ,
                    searchString);
      accountsQueryResult.AddOperator(EntityBooleanOp.Or);

      accountsQueryResult.AddClause(
                    EntityPropertyDescriptors.Account.IsActive.Name,
                    EntityQueryOp.EQ,
                    true);
      // Makes the active test mandatory on top of the three-way OR, before the single-use clause
      // is ANDed.
      accountsQueryResult.AddOperator(EntityBooleanOp.And);

      //add clause to stop us returning single use accounts (GMR-457): implicit AND operator
      accountsQueryResult.AddClause(
                        EntityPropertyDescriptors.Account.IsSingleUse.Name,
                        EntityQueryOp.EQ,
                        false);

      return accountsQueryResult;
    }
    #endregion

    #region public RdbQuery GetAllActiveNonSingleUseAccountsQuery()
    /// <summary>
    /// Get all Active Non SingleUse Accounts
    /// </summary>
    public static RdbQuery GetAllActiveNonSingleUseAccountsQuery()
    {
      // Same filter as the all-active query, written with property names and an explicit And
      // instead of the implicit one.
      RdbQuery nonSingleUseAccountsQuery = new RdbQuery(
                                  typeof(Account),
                                  EntityPropertyDescriptors.Account.IsActive.Name,
                                  EntityQueryOp.EQ,
                                  true);

      //add clause to stop us returning single use accounts (GMR-457)
      nonSingleUseAccountsQuery.AddClause(
                                EntityPropertyDescriptors.Account.IsSingleUse.Name,
                                EntityQueryOp.EQ,
                                false);

      // Joins the single-use clause to the active clause; the result is the same as leaving them
      // implicitly ANDed.
      nonSingleUseAccountsQuery.AddOperator(EntityBooleanOp.And);
      return nonSingleUseAccountsQuery;
    }
    #endregion

    #region public RdbQuery GetPrimaryDeclarantAccount()
    /// <summary>
    /// Get the primary declarant account
    /// </summary>
    public static RdbQuery GetPrimaryDeclarantAccount()
    {
      // Selects accounts through a related entity rather than an account column; no active or
      // single-use filter is applied.
      RdbQuery rdbQuery = new RdbQuery(typeof(Account));
      // AddSubquery returns the nested query for the relation, and clauses added to it filter the
      // related default rows, not the accounts directly.
      RdbQuery embeddedQuery = rdbQuery.AddSubquery(EntityRelations.Account_CrmDeclarationDefault);
      // Keeps accounts that have a related declaration-default row flagged as primary declarant;
      // if several are flagged, several accounts are returned.
      embeddedQuery.AddClause(CrmDeclarationDefaultDataRow.IsPrimaryDeclarantEntityColumn,
                                    EntityQueryOp.EQ,
                                    true);

      return rdbQuery;
    }
    #endregion

    #region public RdbQuery GetPrimaryCfspDeclarantAccount()
    /// <summary>
    /// Get the primary CFSP declarant account
    /// </summary>
    public static RdbQuery GetPrimaryCfspDeclarantAccount()
    {
      // Same pattern as the primary declarant query, but filtering on the primary CFSP declarant
      // flag of the related declaration-default row.
      RdbQuery rdbQuery = new RdbQuery(typeof(Account));
      RdbQuery embeddedQuery = rdbQuery.AddSubquery(EntityRelations.Account_CrmDeclarationDefault);
      embeddedQuery.AddClause(CrmDeclarationDefaultDataRow.IsPrimaryCfspDeclarantEntityColumn,
                                    EntityQueryOp.EQ,
                                    true);

      return rdbQuery;
    }
    #endregion

    #region public RdbQuery GetMovementPrincipalAccount()
    /// <summary>
    /// Get the movement principal account
    /// </summary>
    public static RdbQuery GetMovementPrincipalAccount()
    {
      // Same subquery pattern over the NCTS-default relation, keeping accounts whose related row
      // is flagged as movement principal.
      RdbQuery rdbQuery = new RdbQuery(typeof(Account));
      RdbQuery embeddedQuery = rdbQuery.AddSubquery(EntityRelations.Account_CrmNctsDefault);
      embeddedQuery.AddClause(CrmNctsDefaultDataRow.IsMovementPrincipalEntityColumn,
                                    EntityQueryOp.EQ,
                                    true);

      return rdbQuery;
    }
    #endregion

    #region public RdbQuery GetLiveAccountsByAccountNumber(string searchString)
    /// <summary>
    /// GetLiveAccountsByAccountNumber
    /// </summary>
    public static RdbQuery GetLiveAccountsByAccountNumber(string searchString)
    {
      // Exact match on AccountNumber, then active and not single-use are ANDed on implicitly.
      RdbQuery accountsQuery =  new RdbQuery(
                                  typeof(Account),
                                  EntityPropertyDescriptors.Account.AccountNumber.Name,
                                 EntityQueryOp.EQ,
                                  searchString);

      accountsQuery.AddClause(
                    EntityPropertyDescriptors.Account.IsActive.Name,
                    EntityQueryOp.EQ,
                    true);

      accountsQuery.AddClause(
                    EntityPropertyDescriptors.Account.IsSingleUse.Name,
                    EntityQueryOp.EQ,
                    false);

      return accountsQuery;
    }
    #endregion

    #region GetFullAccountSpan

    /// <summary>
    /// Fetches one account by id with all base spans; unlike GetAccountById it adds no active
    /// filter, so inactive accounts are also found.
    /// </summary>
    public static RdbQuery GetFullAccountSpan(Guid accountId)
    {
      // Reuses the base query so the spans stay in one place; the id clause is ANDed onto it.
      RdbQuery query = GetBaseAccountQuery();
      query.AddClause(AccountDataRow.AccountIDEntityColumn, EntityQueryOp.EQ, accountId);
      return query;
    }

    #endregion

    #region GetAccountById

    /// <summary>
    /// Returns at most the account with this id, and only while it is active; an inactive account
    /// yields an empty result.
    /// </summary>
    public static RdbQuery GetAccountById(Guid accountId)
    {
      RdbQuery query = new RdbQuery(
                   typeof(Account),
                   AccountDataRow.AccountIDEntityColumn,
                   EntityQueryOp.EQ,
                   accountId);
      // Without this clause the query would match the id alone, as GetAccountQuery and
      // GetFullAccountSpan do.
      query.AddClause(EntityPropertyDescriptors.Account.IsActive.Name, EntityQueryOp.EQ, true);
      return query;
    }

    #endregion
  }
}
