/*
 * Turns text typed into a lookup control into a bound entity and writes that entity's code and
 * description back to the control. The control passes its LookupDescriptor name and DataSource
 * through to this class. The descriptor, fetched from LookupDescriptorCache, sets the control's
 * mask and maximum length and names the properties that are read by reflection. Typed text is
 * first compared with the current entity and otherwise run as a query through the persistence
 * manager of the last entity accepted by DataSource. Until a DataSource has been assigned, typed
 * text therefore never matches.
 */
using System;
using System.Data;
using System.Reflection;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Controls.WinForms.LookupControl;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    /// <summary>
    /// Holds lookup state for one IEntityLookupControl and calls back into it to clear errors, set
    /// the mask and display or blank the result.
    /// </summary>
    public class EntityLookupBehaviour
    {
        #region Fields & Class Constructor

        private readonly IEntityLookupControl m_EntityLookupControl;
        /// <summary>
        /// Stays null until LookupDescriptor is read or written; the getter then replaces it with
        /// the cache's Empty descriptor.
        /// </summary>
        private LookupDescriptorBase m_LookupDescriptor;
        /// <summary>
        /// Resolved by LoadMetaData from BoundPropertyName; null when the descriptor names no
        /// property or BoundType has no property of that name.
        /// </summary>
        private PropertyInfo m_BoundPropertyInfo;
        private PropertyInfo m_DisplayPropertyInfo;
        private Entity m_DataSource;
        /// <summary>
        /// Copied from each entity accepted by DataSource and null before the first one, which
        /// makes GetMatchingEntity return null and DisplayNullEntity fall back to blanking the
        /// control.
        /// </summary>
        private PersistenceManager m_PersistenceManager;
        /// <summary>
        /// Last text given to ValidateInput; used by the shortcut comparison, the descriptor's
        /// query and the multiple-result delegate.
        /// </summary>
        private string m_OriginalData;

        public EntityLookupBehaviour(IEntityLookupControl entityLookupControl)
        {
            m_EntityLookupControl = entityLookupControl;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the name of the lookup descriptor. The lookup descriptor defines what and how data is validated and displayed.
        /// </summary>
        internal string LookupDescriptor
        {
            get
            {
                // Reading the name before any descriptor is set therefore returns "Empty", the
                // Empty descriptor's DisplayName.
                if (m_LookupDescriptor == null)
                {
                    m_LookupDescriptor = LookupDescriptorCache.Empty;
                }
                return m_LookupDescriptor.Name;
            }
            set
            {
                // An unknown name yields the Empty descriptor, and SetLookupDescriptor then pushes
                // its mask and length to the control.
                m_LookupDescriptor = LookupDescriptorCache.GetLookupDescriptor(value);
                SetLookupDescriptor();
            }
        }

        internal Entity DataSource
        {
            get { return m_DataSource; }
            set
            {
                // Assigning the current instance again only redraws; the control's
                // RefreshSameDataSource calls back into UpdateDisplayedData.
                if (m_DataSource == value)
                {
                    ReApplyDataSource();
                    return;
                }
                // A null that differs from the current entity is ignored, so the previous entity
                // stays bound.
                if (value == null)
                {
                    return;
                }
                // Types must be equal exactly, so an instance of a subclass of BoundType also
                // throws.
                if (m_LookupDescriptor.BoundType != value.GetType())
                {
                    throw new InvalidOperationException(
                        String.Format(
                            "Cannot bind entity {0} to {1}. Ensure the correct LookupDescriptor is set",
                            value.GetType(), this));
                }
                m_DataSource = value;
                m_PersistenceManager = value.PersistenceManager;
                UpdateDisplayedData();
            }
        }

        internal IEntityLookupDelegate LookupDelegate { get; set; }
        
        #endregion

        internal bool ValidateInput(string userEnteredData)
        {
            m_OriginalData = userEnteredData;
            m_EntityLookupControl.ClearErrors();
            // A blank entry counts as valid and binds the null entity, which clears both boxes.
            if (string.IsNullOrEmpty(userEnteredData))
            {
                DisplayNullEntity();
                return true;
            }

            return LookupEntity();
        }

        private bool LookupEntity()
        {
            Entity entity = GetMatchingEntity();
            // Returning false makes the control cancel Validating; no match and a null entity both
            // end here.
            if (entity == null || entity.IsNullEntity)
            {
                return false;
            }
            DataSource = entity;
            return true;
        }

        private Entity GetMatchingEntity()
        {
            if (m_LookupDescriptor.BoundType == null || m_PersistenceManager == null)
            {
                return null;
            }

            try
            {
                // Shortcut: the bound entity is read as a DataRow and its bound column compared
                // case-insensitively, so typing "abc" while the bound code is "ABC" returns the
                // current entity without a query. Any exception here, such as a failed cast or a
                // null column, simply falls through to the query.
                if ((((DataRow) m_EntityLookupControl.DataSource)[
                    m_LookupDescriptor.BoundPropertyName] as string).ToUpper() == m_OriginalData.ToUpper())
                {
                    return m_EntityLookupControl.DataSource;
                }
            }
            catch (Exception)
            {
            }

            RdbQuery rdbQuery = GenerateRdbQuery();
            Entity[] entities = m_PersistenceManager.GetEntities(rdbQuery);
            if (entities.Length == 0)
            {
                // No match yields the manager's null entity for BoundType, which LookupEntity
                // rejects when it reports IsNullEntity.
                return m_PersistenceManager.GetNullEntity(m_LookupDescriptor.BoundType);
            }
            if (entities.Length == 1)
            {
                return entities[0];
            }
            // With several matches the delegate chooses; without one, the first result is taken.
            return LookupDelegate != null ? LookupDelegate.HandleMultipleResultFromLookup(entities, m_OriginalData) : entities[0];
        }

        private RdbQuery GenerateRdbQuery()
        {
            // A query set on the control replaces the descriptor's query and is used unchanged,
            // without the typed text being added as a clause.
            return m_EntityLookupControl.LookupQuery == null ? m_LookupDescriptor.MakeLookupQuery(m_OriginalData) : m_EntityLookupControl.LookupQuery;
        }

        internal void DisplayNullEntity()
        {
            if (m_LookupDescriptor.BoundType != null && m_PersistenceManager != null)
            {
                // Goes through the DataSource setter, whose UpdateDisplayedData sees IsNullEntity
                // and blanks the control.
                DataSource = m_PersistenceManager.GetNullEntity(m_LookupDescriptor.BoundType);
                return;
            }
            m_EntityLookupControl.DisplayNullDataSource();
        }

        internal void UpdateDisplayedData()
        {
            if (m_DataSource == null || m_DataSource.IsNullEntity)
            {
                m_EntityLookupControl.DisplayNullDataSource();
                return;
            }
            ReportResults();
        }

        private void ReportResults()
        {
            // If a property is missing, the control shows placeholder text instead of failing.
            string code = m_BoundPropertyInfo == null ? "Code property does not exist" : m_BoundPropertyInfo.GetValue(m_DataSource, null).ToString();
            string description = m_DisplayPropertyInfo == null ? "Description property does not exist" : m_DisplayPropertyInfo.GetValue(m_DataSource, null).ToString();
            m_EntityLookupControl.DisplayResults(code, description);
        }

        private void ReApplyDataSource()
        {
            m_EntityLookupControl.RefreshSameDataSource();
        }

        private void SetLookupDescriptor()
        {
            m_EntityLookupControl.MaxLength = m_LookupDescriptor.MaxLength;
            m_EntityLookupControl.SetMask(m_LookupDescriptor.RegEx);
            LoadMetaData();
        }

        private void LoadMetaData()
        {
            // Empty names give null without touching BoundType, which is null for the Empty
            // descriptor.
            m_BoundPropertyInfo = string.IsNullOrEmpty(m_LookupDescriptor.BoundPropertyName) ? null : m_LookupDescriptor.BoundType.GetProperty(m_LookupDescriptor.BoundPropertyName);
            m_DisplayPropertyInfo = string.IsNullOrEmpty(m_LookupDescriptor.DisplayPropertyName) ? null : m_LookupDescriptor.BoundType.GetProperty(m_LookupDescriptor.DisplayPropertyName);
        }
    }
}
