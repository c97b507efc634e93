namespace CYRETIX.Sequoia.SecurityObjectModel
{
    using System;
    using System.Data;
    using System.Security.Principal;
    using CYRETIX.Sequoia.Common;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Site business object. This type extends the <see cref="SiteDataRow"/> type.
    /// </summary>
    [Serializable]
    public sealed class Site : SiteDataRow, IModifiedByNameAndTimeStamp
    {
        #region Instance Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Site" /> class.
        /// </summary>
        private Site()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Site" /> class.
        /// </summary>
        /// <param name="pRowBuilder"><para> A <see cref="System.Data.DataRowBuilder" /> that builds the row.</para>
        ///	<para>A <see cref="System.Data.DataRow" /> uses a <see cref="System.Data.DataRowBuilder" />, which is a helper object, to construct itself. A <see cref="System.Data.DataRowBuilder" /> provides two important functions for the DataRow to use when creating a <see cref="System.Data.DataRow" />. First, it provides the DataRow with information about what the row contains, so the DataRow knows all about its schema. Second, it provides services, that allow the row to attach to a table, when and if the user wants to add the row to a table.</para></param>
        public Site(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        /// <summary>
        /// Creates a new <see cref="Site"/>.
        /// </summary>
        /// <param name="pManager">The PersistenceManager in which to create this entity.</param>
        /// <param name="organisation"><para>An <see cref="Organisation"/>.</para>
        /// <para>(required)</para></param>
        /// <returns>Returns a new <see cref="Site"/>.</returns>
        /// <exception cref="ArgumentException">The pManager parameter is null</exception>
        /// <exception cref="ArgumentException">The organisation parameter is null</exception>      
        public static Site Create(PersistenceManager pManager, Organisation organisation)
        {
            if (pManager == null || organisation == null)
            {
                throw new ArgumentException();
            }

            //Create a new site
            Site newSite = Create<Site>(pManager);

            //Set the required properties and relationships
            newSite.Organisation = organisation;

            //Create a new empty address for the new site
            var newAddress = Address.Create(pManager);
            newSite.Address = newAddress;

            SetDefaultValuesForSite(newSite);

            return newSite;
        }

        /// <summary>
        /// Sets the default values for site.
        /// </summary>
        /// <param name="newSite">The new site.</param>
        private static void SetDefaultValuesForSite(Site newSite)
        {
            //Set some default values and return
            newSite.CreatedOn = DateTime.Now;
            newSite.IsActive = true;

            var currentIdentity = WindowsIdentity.GetCurrent();

            if (currentIdentity != null)
            {
                newSite.CreatedBy = currentIdentity.Name;
            }
        }

        /// <summary>
        /// Create a new instance of Site using the given site as a template.
        /// </summary>
        /// <param name="siteToCopy">The site to copy.</param>
        /// <returns>
        /// Returns a new instance of type Site.
        /// </returns>
        public static Site Create(Site siteToCopy)
        {
            Site newSite = Create(siteToCopy.PersistenceManager, siteToCopy.Organisation);

            //assigned automatically when cascade creating address by newSite
            Address newAddress = newSite.Address;

            // Assigns data from existing entity to the new entity
            CloneEntityValues(siteToCopy, newSite);
            CloneEntityValues(siteToCopy.Address, newAddress);

            //After copying site address, reset the site
            newSite.Address = newAddress;

            // Make site name unique
            newSite.SiteName = string.Format("New {0}", newSite.SiteName);

            //Set some default values and return
            SetDefaultValuesForSite(newSite);

            return newSite;
        }

        #endregion Instance Constructors

        #region Instance Methods

        /// <summary>
        /// Compares this instance to a specified Object and returns an indication of their relative values.
        /// </summary>
        /// <param name="pObject">An Object to compare, or a null reference.</param>
        /// <returns>
        /// A signed number indicating the relative values of this instance and the value parameter.
        /// </returns>
        public override int CompareTo(object pObject)
        {
            var targetEntity = pObject as Site;
            if (targetEntity == null)
            {
                throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}",
                                      GetType()));
            }

            if (Equals(targetEntity))
            {
                return 0;
            }

            int result = SiteName.CompareTo(targetEntity.SiteName);

            if (result == 0)
            {
                result = SiteID.CompareTo(targetEntity.SiteID);
            }

            return result;
        }

        /// <summary>
        /// Checks if the new SiteName is unique amongst Site.
        /// </summary>
        /// <param name="newSiteName">New name of the site.</param>
        /// <returns>
        /// A bool type indicating if the SiteName is unique.
        /// </returns>
        public bool IsNewSiteNameUnique(string newSiteName)
        {
            var querySiteNamesRdbQuery = new RdbQuery(
                typeof(Site),
                EntityPropertyDescriptors.Site.SiteName.Name, EntityQueryOp.EQ, 
                newSiteName);

            EntityList<Site> entityList = PersistenceManager.GetEntities<Site>(querySiteNamesRdbQuery);

            if (entityList.Count == 0)
            {
                return true;
            }

            if (entityList.Count == 1 && entityList[0].SiteID == SiteID)
            {
                return true;
            }

            return false;
        }

        #endregion Instance Methods
    }
}
