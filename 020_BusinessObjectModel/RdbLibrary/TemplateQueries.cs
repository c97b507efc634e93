/*
 * Assembles RdbQuery objects that select Template entities by name, template type, linked account
 * or item-level status. Most methods start from an unfiltered Template query and add clauses
 * directly or through subqueries over TemplateType_Template and Account_Template. They then join
 * those clauses with boolean operators placed after their operands. The import and export public
 * methods differ only in the template type id string they pass to a private helper, which converts
 * it with new Guid. GetTemplatesWhichAreNotItemFavouritesByName extends the query built by
 * GetTemplatesWhichAreNotItemFavourites.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  #region Start
  using System;
  using System.Linq;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.ComponentModel;
  #endregion

  public static class TemplateQueries
  {
    /// <summary>
    /// The Or joins the two type subqueries, so a template matches when either flag equals its
    /// argument. For example, isImport true and isExport false matches types that are import or
    /// that are not export.
    /// </summary>
    public static RdbQuery GetTemplateByGenericType(bool isImport, bool isExport)
    {
      var query = new RdbQuery(typeof(Template));
      query.AddSubquery(EntityRelations.TemplateType_Template).AddClause(EntityPropertyDescriptors.TemplateType.IsExport.Name,
                                                                         EntityQueryOp.EQ, isExport);
      query.AddSubquery(EntityRelations.TemplateType_Template).AddClause(EntityPropertyDescriptors.TemplateType.IsImport.Name,
                                                                         EntityQueryOp.EQ, isImport);

      query.AddOperator(EntityBooleanOp.Or);
      return query;
    }

    public static RdbQuery GetTemplateByName(string nameToCheck)
    {
      return new RdbQuery(typeof (Template), EntityPropertyDescriptors.Template.Name_.Name,
                          EntityQueryOp.EQ, nameToCheck);
    }

    /// <summary>
    /// Reads searchType.TemplateTypeID before building the query, so a null searchType throws a
    /// NullReferenceException.
    /// </summary>
    public static RdbQuery GetTemplateByTemplateType(TemplateType searchType)
    {
      return new RdbQuery(typeof (Template), EntityPropertyDescriptors.Template.TemplateTypeID.Name,
                          EntityQueryOp.EQ, searchType.TemplateTypeID);
    }

    /// <summary>
    /// When filterString has text, a template matches if its name, its type's description or its
    /// account's name contains that text. NumberOfItems must then be null, and declaration types
    /// narrow the result further when any are given. declarationTypes itself must be non-null,
    /// since its Length is read.
    /// </summary>
    public static RdbQuery GetTemplateByNameTemplateTypeOrAccountAndFilterOutItemTemplates(string filterString, string[] declarationTypes)
    {
      var query = new RdbQuery(typeof (Template));

      //Take the filter string if it is not null and apply to the query
      if (!String.IsNullOrEmpty(filterString))
      {
        // The clauses go in postfix order: name, description, Or, account name, Or, which gives
        // (name or description) or account name.
        query.AddClause(EntityPropertyDescriptors.Template.Name_.Name,
                      EntityQueryOp.Contains, filterString);
        query.AddSubquery(EntityRelations.TemplateType_Template).AddClause(EntityPropertyDescriptors.TemplateType.Description_.Name,
                                                                         EntityQueryOp.Contains, filterString);
        query.AddOperator(EntityBooleanOp.Or);
        query.AddSubquery(EntityRelations.Account_Template).AddClause(EntityPropertyDescriptors.Account.Name_.Name,
                                                                    EntityQueryOp.Contains, filterString);
        query.AddOperator(EntityBooleanOp.Or);
      }

      //Add filter to pick only templates which are complete templates
      query.AddClause(EntityPropertyDescriptors.Template.NumberOfItems.Name, EntityQueryOp.EQ, null);
      // This And joins the NumberOfItems test to the text-filter group, so a text match only
      // counts for templates whose NumberOfItems is null.
      query.AddOperator(EntityBooleanOp.And);

      //Filter the templates to remove any which don't match the declaration type
      if(declarationTypes.Length > 0)
      {
        // An empty array returns the query as built; otherwise the helper adds to the same query
        // object and returns it.
        return AddDeclarationTypeSubQueryToFilterTemplateList(query, declarationTypes);
      }

      return query;
    }

    /// <summary>
    /// Mutates and returns the query it is given. One TemplateType_Template subquery collects an
    /// equality test on the type description for each declaration type, each followed by an Or. The
    /// outer And then requires that subquery together with the earlier clauses.
    /// </summary>
    private static RdbQuery AddDeclarationTypeSubQueryToFilterTemplateList(RdbQuery query, string[] declarationTypes)
    {
      var subQuery = query.AddSubquery(EntityRelations.TemplateType_Template);
      foreach (var declarationType in declarationTypes)
      {
        subQuery.AddClause(EntityPropertyDescriptors.TemplateType.Description_.Name, EntityQueryOp.EQ, declarationType);
        subQuery.AddOperator(EntityBooleanOp.Or);
      }
      query.AddOperator(EntityBooleanOp.And);
      return query;
    }

    /// <summary>
    /// Keeps templates whose type is not item-level only, sorted by name in ascending order.
    /// </summary>
    public static RdbQuery GetFullTemplates()
    {
      var query = new RdbQuery(typeof (Template));
      query.AddSubquery(EntityRelations.TemplateType_Template).AddClause(EntityPropertyDescriptors.TemplateType.IsItemLevelOnly.Name,
                                                                         EntityQueryOp.EQ, false);
      query.AddOrderBy(TemplateDataRow.NameEntityColumn, ListSortDirection.Ascending);
      return query;
    }

    /// <summary>
    /// Keeps templates whose type is item-level only, leaves out two specific template type ids,
    /// and sorts the result by name.
    /// </summary>
    public static RdbQuery GetItemTemplates()
    {
      var query = new RdbQuery(typeof (Template));
      var subquery = query.AddSubquery(EntityRelations.TemplateType_Template);

      // An item template is a template that is item-level
      subquery.AddClause(EntityPropertyDescriptors.TemplateType.IsItemLevelOnly.Name, EntityQueryOp.EQ, true);

      // But must not be a favourite
      // which is item level and templatetypeid set to either favourite-import or favourite-export
      subquery.AddClause(TemplateDataRow.TemplateTypeIDEntityColumn, EntityQueryOp.NE,
                         new Guid("2bc8d674-730d-4461-9458-9f640094f0f5"));
      // These two excluded ids are the same pair that GetTemplatesWhichAreNotItemFavourites
      // excludes, and each favourite-template method lists one of them first.
      subquery.AddClause(TemplateDataRow.TemplateTypeIDEntityColumn, EntityQueryOp.NE,
                         new Guid("92cfbe85-28d0-46d8-9a2b-9f640095772f"));
      query.AddOrderBy(TemplateDataRow.NameEntityColumn, ListSortDirection.Ascending);
      return query;
    }

    /// <summary>
    /// Selects one template by its TemplateID, so template must be non-null. It sets the
    /// DataSourceThenCache strategy and adds a span over Account_Template alongside the id match.
    /// </summary>
    public static RdbQuery GetFullTemplateQuery(Template template)
    {
      var query = new RdbQuery(typeof(Template), EntityPropertyDescriptors.Template.TemplateID.Name,
                              EntityQueryOp.EQ, template.TemplateID);
      query.QueryStrategy = QueryStrategy.DataSourceThenCache;
      query.AddSpan(EntityRelations.Account_Template);
      return query;
    }

    /// <summary>
    /// Uses the same type id as GetImportItemTemplatesByTemplateNameOrAccountShortcode and
    /// GetImportFavouriteTypeTemplate.
    /// </summary>
    public static RdbQuery GetImportItemTemplates()
    {
      return GetItemTemplates("630682bd-91c6-43ba-a5d5-9c5300f25ff3");
    }

    /// <summary>
    /// Uses the same type id as GetExportItemTemplatesByTemplateNameOrAccountShortcode and
    /// GetExportFavouriteTypeTemplate.
    /// </summary>
    public static RdbQuery GetExportItemTemplates()
    {
      return GetItemTemplates("a701513b-f8a5-4198-a899-9c5300f28017");
    }

    /// <summary>
    /// new Guid throws FormatException for a malformed id string. Otherwise the query keeps only
    /// templates whose type has that id.
    /// </summary>
    private static RdbQuery GetItemTemplates(string templateTypeId)
    {
      var query = new RdbQuery(typeof(Template));
      query.AddSubquery(EntityRelations.TemplateType_Template).AddClause(TemplateTypeDataRow.TemplateTypeIDEntityColumn,
                                                                        EntityQueryOp.EQ, new Guid(templateTypeId));
      return query;
    }

    public static RdbQuery GetImportItemTemplatesByTemplateNameOrAccountShortcode(string nameFilter)
    {
      return GetItemTemplatesByTemplateOrAccountShortcode("630682bd-91c6-43ba-a5d5-9c5300f25ff3", nameFilter);
    }

    public static RdbQuery GetExportItemTemplatesByTemplateNameOrAccountShortcode(string nameFilter)
    {
      return GetItemTemplatesByTemplateOrAccountShortcode("a701513b-f8a5-4198-a899-9c5300f28017", nameFilter);
    }

    /// <summary>
    /// After the type-id subquery, an account ShortCode test and a template Name test both use
    /// Contains with the same nameFilter. The Or joins those two tests, so a match on either the
    /// shortcode or the name is enough.
    /// </summary>
    private static RdbQuery GetItemTemplatesByTemplateOrAccountShortcode(string templateTypeId, string nameFilter)
    {
      var query = new RdbQuery(typeof (Template));
      query.AddSubquery(EntityRelations.TemplateType_Template).AddClause(TemplateTypeDataRow.TemplateTypeIDEntityColumn,
                                                                         EntityQueryOp.EQ, new Guid(templateTypeId));
      query.AddSubquery(EntityRelations.Account_Template).AddClause(EntityPropertyDescriptors.Account.ShortCode.Name,
                                                                    EntityQueryOp.Contains, nameFilter);
      query.AddClause(EntityPropertyDescriptors.Template.Name_.Name, EntityQueryOp.Contains, nameFilter);
      query.AddOperator(EntityBooleanOp.Or);
      return query;
    }

    /// <summary>
    /// Inside the subquery the Or joins the two type-id tests, so either id qualifies; the account
    /// subquery then requires an exact ShortCode match.
    /// </summary>
    public static RdbQuery GetExportFavouriteTypeTemplate(string accountShortCode)
    {
      var query = new RdbQuery(typeof(Template));
      var subquery = query.AddSubquery(EntityRelations.TemplateType_Template);
      subquery.AddClause(TemplateTypeDataRow.TemplateTypeIDEntityColumn,
                         EntityQueryOp.EQ, new Guid("92cfbe85-28d0-46d8-9a2b-9f640095772f"));
      subquery.AddClause(TemplateTypeDataRow.TemplateTypeIDEntityColumn,
                         EntityQueryOp.EQ, new Guid("a701513b-f8a5-4198-a899-9c5300f28017"));
      subquery.AddOperator(EntityBooleanOp.Or);
      query.AddSubquery(EntityRelations.Account_Template).AddClause(EntityPropertyDescriptors.Account.ShortCode.Name, EntityQueryOp.EQ, accountShortCode);
      return query;
    }

    /// <summary>
    /// Mirrors the export version with the import pair of ids; accountShortCode must equal the
    /// account's ShortCode exactly, not just contain it.
    /// </summary>
    public static RdbQuery GetImportFavouriteTypeTemplate(string accountShortCode)
    {
      var query = new RdbQuery(typeof(Template));
      var subquery = query.AddSubquery(EntityRelations.TemplateType_Template);
      subquery.AddClause(TemplateTypeDataRow.TemplateTypeIDEntityColumn,
                         EntityQueryOp.EQ, new Guid("2bc8d674-730d-4461-9458-9f640094f0f5"));
      subquery.AddClause(TemplateTypeDataRow.TemplateTypeIDEntityColumn,
                         EntityQueryOp.EQ, new Guid("630682bd-91c6-43ba-a5d5-9c5300f25ff3"));
      subquery.AddOperator(EntityBooleanOp.Or);
      query.AddSubquery(EntityRelations.Account_Template).AddClause(EntityPropertyDescriptors.Account.ShortCode.Name, EntityQueryOp.EQ, accountShortCode);
      return query;
    }

    /// <summary>
    /// Gets an RdbQuery for templates which are neither import nor export item favourites
    /// </summary>
    /// <returns>An Rdb Query which specifies that the Template type cannot be Item Favourite import or export.</returns>
    public static RdbQuery GetTemplatesWhichAreNotItemFavourites()
    {
      var query = new RdbQuery(typeof(Template));
      var subquery = query.AddSubquery(EntityRelations.TemplateType_Template);
      subquery.AddClause(TemplateTypeDataRow.TemplateTypeIDEntityColumn, EntityQueryOp.NE,
                         new Guid("2bc8d674-730d-4461-9458-9f640094f0f5"));
      subquery.AddClause(TemplateTypeDataRow.TemplateTypeIDEntityColumn, EntityQueryOp.NE,
                         new Guid("92cfbe85-28d0-46d8-9a2b-9f640095772f"));
      return query;
    }
    /// <summary>
    /// Gets an RdbQuery for templates which have the supplied name and are neither import nor export item favourites
    /// </summary>
    /// <param name="name">The name of the template being searched for.</param>
    /// <returns>an Rdb Query which adds the supplied name clause to the query returned from GetTemplatesWhichAreNotItemFavourites</returns>
    public static RdbQuery GetTemplatesWhichAreNotItemFavouritesByName(string name)
    {
      // The name test goes on the outer Template query rather than on the TemplateType subquery
      // that holds the exclusions.
      var query = GetTemplatesWhichAreNotItemFavourites();
      query.AddClause(EntityPropertyDescriptors.Template.Name_.Name, EntityQueryOp.EQ,name);
      return query;
    }

  }
}
