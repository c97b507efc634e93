using System;
using System.Collections.Generic;
using System.Linq;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.DevForce.Filtering
{
    internal class SubqueryBuilder : ISubqueryBuilder
    {
        public RdbQuery Query { get; private set; }

        readonly List<EntityRelation> m_Relations;

        readonly IEntityRelationsCache m_EntityRelationsCache;

        internal SubqueryBuilder(RdbQuery query, string fieldName, IEntityRelationsCache entityRelationsCache)
        {
            Query = query;
            m_EntityRelationsCache = entityRelationsCache;
            var entityTypesList = GetEntityTypesList(fieldName);
            m_Relations = GetRelations(entityTypesList);
        }

        public RdbQuery AddQueryClause(EntityQueryClause entityQueryClause)
        {
            if (Query.GetSubqueries().Count == 0)
                AddRootSubQuery(entityQueryClause);
            else
                AddClauseToExistingSubquery(entityQueryClause, m_Relations[m_Relations.Count - 1].RelationName);

            return Query;
        }

        /// <summary>
        /// Locates a specific subquery (at any point in the subquery tree) and adds a new query clause to
        /// that subquery.  This is used for creating subqueries that have multiple criteria, to ensure that
        /// they are added to the same subquery.  Because the subquery could be nested within others, we do a depth-first
        /// search.
        /// </summary>
        /// <param name="entityQueryClause"></param>
        /// <param name="relationName"></param>
        private void AddClauseToExistingSubquery(EntityQueryClause entityQueryClause, string relationName)
        {
            var subquery = FindSubQueryByRelationName(Query.GetSubqueries(), relationName);
            if (subquery == null)
            {
                AddRootSubQuery(entityQueryClause);
                return;
            }
            subquery.AddClause(entityQueryClause);
        }

        /// <summary>
        /// Locates a specific subquery (at any point in the subquery tree) with the provided relation name. This is 
        /// used for creating subqueries that have multiple criteria, to ensure that they are added to the same
        /// subquery.  Because this has the potential to look through an arbitrarily deep tree of subqueries, we use the 
        /// depth-first search algorithm here for optimal results.
        /// </summary>
        /// <param name="subqueries"></param>
        /// <param name="relationName"></param>
        /// <returns></returns>
        private EntitySubquery FindSubQueryByRelationName(IEnumerable<EntitySubquery> subqueries, string relationName)
        {
            foreach (var subquery in subqueries)
            {
                if (subquery.EntityRelation.RelationName == relationName)
                    return subquery;

                var nested = FindSubQueryByRelationName(subquery.GetSubqueries(), relationName);
                if (nested != null)
                    return nested;
            }

            return null;
        }

        private void AddRootSubQuery(EntityQueryClause entityQueryClause)
        {
            //build subquery
            var subquery = new RdbSubquery(EntityRelationLink.From(m_Relations[0], QueryDirection.Forward));
           
            // intermediate subqueries -- only subquery.AddSubquery(m_Relations[i]) should give exact results but seems not to work with adding clauses when wrapped with EntityRelationLink Subquery because don't know where entity ended up
            for (var i = 1; i < m_Relations.Count-1; i++)
            {
                subquery.AddSubquery(m_Relations[i]);
            }

            if (m_Relations.Count == 1)
            {
                subquery.AddClause(entityQueryClause);
            } else {
                subquery.AddSubquery(m_Relations.ToArray().Last()).AddClause(entityQueryClause);
            }

            Query.AddSubquery(subquery);
        }

        private List<EntityRelation> GetRelations(IList<string> names)
        {
            Check.ArgumentNotNull(names, "names");

            var relations = new List<EntityRelation>();

            for (var i = 0; i < names.Count - 2; i++)
            {
                var relation = m_EntityRelationsCache.GetEntityRelation(names[i], names[i + 1]);
                if (relation != null)
                    relations.Add(relation);
            }

            return relations;
        }

        internal static List<string> GetEntityTypesList(string fieldName)
        {
            var names = fieldName.Replace("[", string.Empty).Replace("]", string.Empty).Split('.');

            return names.Length>=2 ? names.ToList() : null;

        }
    }

}
