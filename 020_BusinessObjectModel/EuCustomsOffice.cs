/*
 * Wraps the generated EuCustomsOffice data row as the business entity, adding factories, display
 * text, soft deletion and a country-group check on top of the typed column access it inherits. The
 * four overridden string properties only add grid-column attributes. Their getters and setters
 * pass straight to the base, so the base's interceptor and column storage still run. New instances
 * come only through Create, which marks them active. Delete later clears that same IsActive flag
 * instead of removing the row. The country-group check looks up a Country from the customs office
 * reference on each call, not from the Country relation property.
 */
using System;
using System.Data;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Strongly-typed data row, type is EuCustomsOffice.
    /// </summary>
    [Serializable()]
    [ControllerTypeAttribute("EuCustomsOfficeController")]
    public sealed class EuCustomsOffice : EuCustomsOfficeDataRow, IEditableEntity, CYRETIX.Sequoia.Common.ICyretixBusinessObject, ICreationDetails, IRoleDiscovery
    {
        //----------------------------------------------------------------------
        // CONSTRUCTORS
        //----------------------------------------------------------------------
        /// <summary>
        /// Initializes a new instance of EuCustomsOffice.
        /// </summary>
        private EuCustomsOffice() : this(null) { }

        /// <summary>
        /// Initializes a new instance of EuCustomsOffice.
        /// </summary>
        /// <param name="pRowBuilder">DataRowBuilder object used to create this row.
        /// </param>
        public EuCustomsOffice(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Overridden only to carry the grid-column attribute. The base Name property still does
        /// all the reading and writing.
        /// </summary>
        [EntityListGridColumn(true, 1, 200)]
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        /// <summary>
        /// The grid attribute here differs from Name's: 0 and 70 rather than 1 and 200. Access is
        /// the same pass-through to the base property.
        /// </summary>
        [EntityListGridColumn(true, 0, 70)]
        public override string CustomsOfficeReference
        {
            get
            {
                return base.CustomsOfficeReference;
            }
            set
            {
                base.CustomsOfficeReference = value;
            }
        }

        /// <summary>
        /// The attribute is given false and no further arguments, unlike Name and
        /// CustomsOfficeReference.
        /// </summary>
        [EntityListGridColumn(false)]
        public override string HigherAuthorityReference
        {
            get
            {
                return base.HigherAuthorityReference;
            }
            set
            {
                base.HigherAuthorityReference = value;
            }
        }

        /// <summary>
        /// Same pass-through as HigherAuthorityReference, with the same single false attribute
        /// argument.
        /// </summary>
        [EntityListGridColumn(false)]
        public override string MainOfficeReference
        {
            get
            {
                return base.MainOfficeReference;
            }
            set
            {
                base.MainOfficeReference = value;
            }
        }

        /// <summary>
        /// IsActive is set to true right after the generic Create, so every office built here
        /// starts active. Delete only flips this flag back.
        /// </summary>
        public static EuCustomsOffice Create(FensaFen.Persistence.PersistenceManager manager)
        {
            EuCustomsOffice newEuCustomsOffice = CYRETIXBusinessObject.Create<EuCustomsOffice>(manager);
            newEuCustomsOffice.IsActive = true;
            return newEuCustomsOffice;
        }

        /// <summary>
        /// The copy is created in the source's own PersistenceManager. CloneEntityValues runs after
        /// Create, so whatever it copies replaces the defaults Create set.
        /// </summary>
        public static EuCustomsOffice Create(EuCustomsOffice objectToClone)
        {
            EuCustomsOffice newEuCustomsOffice = EuCustomsOffice.Create(objectToClone.PersistenceManager);
            CloneEntityValues(objectToClone, newEuCustomsOffice);
            return newEuCustomsOffice;
        }

        //----------------------------------------------------------------------
        // PUBLIC METHODS
        //----------------------------------------------------------------------

        public override string ToString()
        {
            // A null or empty reference gives string.Empty rather than null. For example, a row
            // whose CustomsOfficeReference is null displays as "".
            if (string.IsNullOrEmpty(this.CustomsOfficeReference) == false)
            {
                return this.CustomsOfficeReference;
            }
            else
            {
                return string.Empty;
            }
        }
        //============== Delete Methods ===========================================
        public override void Delete()
        {
            // base.Delete is not called. The row stays in place and is only marked inactive
            // through the IsActive setter, which still runs the base interceptor.
            this.IsActive = false;
        }

        //----------------------------------------------------------------------
        // IROLE IMPLEMENTATION
        //----------------------------------------------------------------------

        public bool IsMemberOfCountryGroup(string groupName)
        {
            // The Country is fetched with a query built from CustomsOfficeReference, not through
            // the Country relation. A null entity gives false, and so does a country outside
            // groupName.
            Country country = this.PersistenceManager.GetEntity<Country>(RdbQueryLibrary.GetCountryFromCustomsOfficeReference(this.CustomsOfficeReference));
            if (!country.IsNullEntity && country.IsMemberOfCountryGroup(groupName))
                return true;
            return false;
        }

      public System.Collections.Generic.List<IRole> GetListOfRoles()
      {
        throw new System.NotImplementedException();
      }
    }
}
