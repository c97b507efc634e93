/*
 * MRUEdit base that turns typed text into a bound entity. On validation, blank text binds the null
 * entity of the bound type. Other text is trimmed and queried for an exact match on MatchColumn,
 * and only a single match is accepted. Setting BoundEntity also refreshes Text from that entity's
 * MatchColumn property. The entity type and persistence manager come from the bound entity, so one
 * must be bound before validation runs.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    internal class MruEditRepositoryControlBase : MRUEdit
    {
        /// <summary>
        /// AutoTab is on by default, matching its DefaultValue attribute.
        /// </summary>
        private bool m_AutoTab = true;
        private Entity m_BoundEntity;
        private PersistenceManager m_Manager;
        private Type m_BusinessObjectType;

        public Type BusinessObjectType
        {
            get
            {
                // Computed once from the bound entity's type and then cached.
                return m_BusinessObjectType ?? (m_BusinessObjectType = DetermineBusinessObjectType());
            }
        }

        [Browsable(false)]
        public Entity BoundEntity
        {
            get { return m_BoundEntity; }
            // A null value is ignored, so the previous entity and text stay in place.
            set
            {
                if (value == null)
                    return;

                m_BoundEntity = value;

                Text = m_BoundEntity.IsNullEntity 
                    ? string.Empty 
                    : GetBoundEntityDisplayFieldValue();
            }
        }
        protected PersistenceManager Manager 
        {
            // The manager is taken from the first BoundEntity and cached, so BoundEntity must be
            // set on first use.
            get { return m_Manager ?? (m_Manager = BoundEntity.PersistenceManager); }
        }

        /// <summary>
        /// The name of the column being matched on mouse leave
        /// </summary>
        [Browsable(true), DisplayName("Business object text match column"), Category("Custom Properties")]
        [Description("Specifies the column name of the business object which will be used for text matching")]
        public string MatchColumn { get; set; }

        [Browsable(true), DisplayName("AutoTab"), Category("Custom Properties"),
        Description("Enable Automatic TAB from this control when the maximum length of the text has been reached"),
        DefaultValue(true)]
        public bool AutoTab
        {
            get
            {
                return m_AutoTab;
            }
            set
            {
                m_AutoTab = value;
            }
        }

        private string GetBoundEntityDisplayFieldValue()
        {
            // Reads the MatchColumn property by reflection, so MatchColumn must name a public
            // property of the bound entity's type.
            return BoundEntity.GetType().GetProperty(MatchColumn).GetValue(BoundEntity, null).ToString();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // Validation runs before the base call, so the base already sees Cancel set.
            if (!ValidateControlInput())
            {
                e.Cancel = true;
            }

            base.OnValidating(e);
        }

        /// <summary>
        /// For example, with Text " AB ", the query asks for MatchColumn equal to "AB". One result
        /// is bound and true is returned. Zero or several results return false and leave the
        /// binding unchanged.
        /// </summary>
        public virtual bool ValidateControlInput()
        {
            ResetErrorDetails();

            // Clearing the text always passes validation.
            if ( IsValueCleared() ) return true;

            var entities = QueryForMatchingRecord();

            if ( entities.Length != 1  ) return false;

            BoundEntity = entities[0];

            return true;
        }

        private bool IsValueCleared()
        {
            // Whitespace-only text counts as cleared.
            if ( !String.IsNullOrEmpty(Text.Trim()) ) return false;

            BoundEntity = Manager.GetNullEntity(DetermineBusinessObjectType());

            return true;
        }

        /// <summary>
        /// The user has entered text so we need to match on a record.
        /// </summary>
        protected virtual Entity[] QueryForMatchingRecord()
        {
            // Matches on the type of the currently bound entity with an equality test on the
            // trimmed text.
            var query = new RdbQuery(DetermineBusinessObjectType(), MatchColumn, EntityQueryOp.EQ, Text.Trim());

            return Manager.GetEntities(query);
        }

        private void ResetErrorDetails()
        {
            // Error details are cleared at the start of every validation.
            ErrorText = string.Empty;
            ErrorIcon = null;
        }

        private Type DetermineBusinessObjectType()
        {
            // Reads the type fresh on each call, unlike the cached BusinessObjectType.
            return m_BoundEntity.GetType();
        }
    }
}
