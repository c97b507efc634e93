/*
 * Presents one chargeable-dimension entity as a bindable row: each property reads from the wrapped
 * entity, and each property setter except WrappedEntity writes straight back to it and then raises
 * PropertyChanged so bound controls refresh. Numeric setters turn a null input into 0, so a
 * cleared value is stored as zero rather than as empty. Package kind is shown as a code string but
 * stored as a lookup object fetched through the injected lookup service.
 */
using CYRETIX.Common;
using CYRETIX.Common.Extensions;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;
using CYRETIX.Sequoia.Composite.WinForms.Views;


namespace CYRETIX.Sequoia.Client.Job.MaintainChargeableVolume
{
    public class ChargeableDimensionsViewObject : INotifyPropertyChanged
    {
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Every property dereferences this entity, so it must be non-null before any property is
        /// read or set.
        /// </summary>
        private IChargeableDimension m_Dimension;

        public IChargeableDimension WrappedEntity
        {
            get
            {
                return m_Dimension;
            }
            set
            {
                // Swapping the entity here raises no PropertyChanged, so bound views keep showing
                // the old values until they are refreshed.
                m_Dimension = value;
            }
        }

        public int? NumberOfPieces
        {
            get
            {
                return m_Dimension.NumberOfPieces;
            }
            set
            {
                // A null from the UI is stored as 0, so after clearing the value the getter
                // returns 0, not null.
                m_Dimension.NumberOfPieces = value ?? 0;
                OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<ChargeableDimensionsViewObject>(x => x.NumberOfPieces));
            }
        }
        public int? Length
        {
            get
            {
                // Convert.ToInt32 means this getter always returns a number, never null, whatever
                // the entity holds.
                return Convert.ToInt32(m_Dimension.Length);
            }
            set
            {
                m_Dimension.Length = (value ?? 0);
                OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<ChargeableDimensionsViewObject>(x => x.Length));
            }
        }
        public int? Width
        {
            get
            {
                return Convert.ToInt32(m_Dimension.Width);
            }
            set
            {
                m_Dimension.Width = (value ?? 0);
                OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<ChargeableDimensionsViewObject>(x => x.Width));
            }
        }
        public int? Height
        {
            get
            {
                return Convert.ToInt32(m_Dimension.Height);
            }
            set
            {
                m_Dimension.Height = (value ?? 0);
                OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<ChargeableDimensionsViewObject>(x => x.Height));
            }
        }
        public decimal? GrossWeight
        {
            get
            {
                return m_Dimension.GrossWeight;
            }
            set
            {
                m_Dimension.GrossWeight = value ?? 0;
                OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<ChargeableDimensionsViewObject>(x => x.GrossWeight));
            }
        }
        public string PackageKind
        {
            get
            {
                // Yields the package kind's code, or null when no package kind is set.
                return m_Dimension.PackageKind.IfNotNull(x=>x.Code);
            }
            set
            {
                // A null code is looked up as an empty string. Single quotes are doubled so that a
                // code such as O'B becomes the filter Code = 'O''B' and stays one literal.
                m_Dimension.PackageKind = m_LookupService.GetSingleLookup<IPackageKindLookup>(string.Format("Code = '{0}'", (value ?? string.Empty).Replace("'", "''")));
                OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<ChargeableDimensionsViewObject>(x => x.PackageKind));
            }
        }
        public string Marks
        {
            get
            {
                return m_Dimension.Marks;
            }
            set
            {
                m_Dimension.Marks = value;
                OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<ChargeableDimensionsViewObject>(x => x.Marks));
            }
        }
        /// <summary>
        /// Neither argument is checked; the lookup service is only used when PackageKind is set.
        /// </summary>
        public ChargeableDimensionsViewObject(IChargeableDimension dimension, ISequoiaEntityLookupService lookupService)
        {
            m_Dimension = dimension;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Callers pass names from a lambda rather than a string literal, so renaming a property
        /// also renames its notification.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
