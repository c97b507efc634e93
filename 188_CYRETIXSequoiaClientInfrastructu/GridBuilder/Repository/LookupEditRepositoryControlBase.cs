/*
 * Base for lookup editors that bind an entity. Validation binds the type's null entity for blank
 * text. Otherwise it queries for MatchColumn equal to the trimmed text and requires exactly one
 * result. Here the display text for a bound entity is empty in every case, Manager can be set from
 * outside, and the entity type is null when nothing is bound. Dispose drops the manager and entity
 * references. Derived controls can replace the query by overriding QueryForMatchingRecord.
 */
using System;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    public class LookupEditRepositoryControlBase : LookUpEdit
    {
        private Entity m_BoundEntity;
        private PersistenceManager m_Manager;
        private Type m_BusinessObjectType;
        private bool m_AutoTab = true;

        /// <summary>
        /// Cached on first read. If read before anything is bound it yields null and is computed
        /// again on the next read.
        /// </summary>
        public Type BusinessObjectType
        {
            get
            {
                if (m_BusinessObjectType == null)
                {
                    m_BusinessObjectType = DetermineBusinessObjectType();
                }

                return m_BusinessObjectType;
            }
        }

        [Browsable(false)]
        public Entity BoundEntity
        {
            get
            {
                return m_BoundEntity;
            }

            set
            {
                // Null leaves the previous entity in place.
                if (value == null)
                {
                    return;
                }

                m_BoundEntity = value;
                // Both branches give empty text here, since the display value method returns an
                // empty string.
                Text = m_BoundEntity.IsNullEntity ? string.Empty : this.GetBoundEntityDisplayFieldValue();
            }
        }

        /// <summary>
        /// A value set from outside is used as is; otherwise the bound entity's manager is taken
        /// and cached on first use.
        /// </summary>
        protected PersistenceManager Manager
        {
            get
            {
                if (m_Manager == null)
                {
                    m_Manager = BoundEntity.PersistenceManager;
                }

                return m_Manager;
            }

            set
            {
                m_Manager = value;
            }
        }

        [Browsable(true)]
        [DisplayName("Business object text match column")]
        [Category("Custom Properties")]
        [Description("Specifies the column name of the business object which will be used for text matching")]
        public string MatchColumn { get; set; }

        [Browsable(true)]
        [DisplayName("AutoTab")]
        [Category("Custom Properties")]
        [Description("Enable Automatic TAB from this control when the maximum length of the text has been reached")]
        [DefaultValue(true)]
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
            return string.Empty;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // Failing validation cancels, keeping focus in the editor.
            if (!this.ValidateControlInput())
            {
                e.Cancel = true;
            }

            base.OnValidating(e);
        }

        public virtual bool ValidateControlInput()
        {
            this.ResetErrorDetails();

            if (this.IsValueCleared())
            {
                return true;
            }

            Entity[] queryResults = this.QueryForMatchingRecord();

            // No match, or several matches, fails validation.
            if (queryResults.Length != 1)
            {
                return false;
            }

            this.BoundEntity = queryResults[0];
            return true;
        }

        private bool IsValueCleared()
        {
            // Whitespace-only text counts as cleared and binds the null entity.
            if (!string.IsNullOrEmpty(this.Text.Trim()))
            {
                return false;
            }

            BoundEntity = Manager.GetNullEntity(this.DetermineBusinessObjectType());
            return true;
        }

        protected virtual Entity[] QueryForMatchingRecord()
        {
            var q = new RdbQuery(this.DetermineBusinessObjectType(), this.MatchColumn, EntityQueryOp.EQ, this.Text.Trim());
            return Manager.GetEntities(q);
        }

        private void ResetErrorDetails()
        {
            ErrorText = string.Empty;
            ErrorIcon = null;
        }

        private Type DetermineBusinessObjectType()
        {
            // Returns null instead of reading the type of an unbound entity.
            if (m_BoundEntity == null)
            {
                return null;
            }

            return m_BoundEntity.GetType();
        }

        protected override void Dispose(bool disposing)
        {
            // Dropping the references lets the manager and entity be released along with the
            // control.
            if (disposing)
            {
                m_Manager = null;
                m_BoundEntity = null;
            }
            base.Dispose(disposing);
        }
    }
}
