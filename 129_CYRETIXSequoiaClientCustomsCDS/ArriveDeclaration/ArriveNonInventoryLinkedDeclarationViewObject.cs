/*
 * Wraps one ICdsDeclaration so an arrive dialog can bind to it. Each property reads from and
 * writes straight through to the wrapped entity. The goods location has four parts (country, type,
 * qualifier, detail) plus a summary that joins them on read and splits a typed string back into
 * them on write. Each call to OnPropertyChanged sets IsDirty and raises PropertyChanged.
 * WrappedEntity is set only by the constructor or its public setter, and every property except the
 * summary and the two lists reads it, so it must be non-null before binding.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.ArriveDeclaration
{
    public class ArriveNonInventoryLinkedDeclarationViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        /// <summary>
        /// Holds the summary exactly as the user last set it. The getter returns it unchanged while
        /// any of the four parts is null or empty, so a partial entry survives re-reads instead of
        /// collapsing to a half-joined string.
        /// </summary>
        private string m_GoodsLocationSummary;

        public ICdsDeclaration WrappedEntity { get; set; }

        public string GoodsLocationSummary
        {
            get
            {
                // Country never returns null because its getter coalesces to empty. The other
                // three parts can be null, and IsNullOrEmpty treats null and empty alike.
                if (string.IsNullOrEmpty(GoodsLocationCountry) || string.IsNullOrEmpty(GoodsLocationType) || string.IsNullOrEmpty(GoodsLocationQualifier) || string.IsNullOrEmpty(GoodsLocationDetail))
                {
                    return m_GoodsLocationSummary;
                }

                // Example: "GB", "A", "U" and "XYZ" give "GBAUXYZ". The joined value also
                // overwrites the cached field, so a full set of parts always wins over an earlier
                // partial entry.
                m_GoodsLocationSummary = string.Format("{0}{1}{2}{3}", GoodsLocationCountry, GoodsLocationType, GoodsLocationQualifier, GoodsLocationDetail);

                return m_GoodsLocationSummary;

            }
            set
            {
                // The raw text is stored before it is split, so a read during the part setters'
                // notifications still sees the new value. Each part setter raises its own change
                // and another summary change, and then this setter raises one more.
                m_GoodsLocationSummary = value;
                UpdateGoodsLocationValues(value);
                OnPropertyChanged(@"GoodsLocationSummary");
            }
        }

        /// <summary>
        /// The null coalescing makes Country the only part that reads as empty rather than null.
        /// This is why the summary check above needs IsNullOrEmpty and not only a null test.
        /// </summary>
        public string GoodsLocationCountry { get { return WrappedEntity.GoodsLocationCountry ?? string.Empty; } set { WrappedEntity.GoodsLocationCountry = value; OnPropertyChanged(@"GoodsLocationCountry"); OnPropertyChanged(@"GoodsLocationSummary"); } }

        public IList<GoodsLocationTypeViewObject> AvailableGoodsLocationTypes { get; set; }
        public IList<GoodsLocationQualifierViewObject> AvailableGoodsLocationQualifiers { get; set; }

        public string GoodsLocationType { get { return WrappedEntity.GoodsLocationType; } set { WrappedEntity.GoodsLocationType = value; OnPropertyChanged(@"GoodsLocationType"); OnPropertyChanged(@"GoodsLocationSummary"); } }
        public string GoodsLocationQualifier { get { return WrappedEntity.GoodsLocationQualifier; } set { WrappedEntity.GoodsLocationQualifier = value; OnPropertyChanged(@"GoodsLocationQualifier"); OnPropertyChanged(@"GoodsLocationSummary"); } }
        public string GoodsLocationDetail { get { return WrappedEntity.GoodsLocationDetail; } set { WrappedEntity.GoodsLocationDetail = value; OnPropertyChanged(@"GoodsLocationDetail"); OnPropertyChanged(@"GoodsLocationSummary"); } }

        public string TransportCountryAtBorder { get { return WrappedEntity.TransportCountryAtBorder; } set { WrappedEntity.TransportCountryAtBorder = value; OnPropertyChanged(@"TransportCountryAtBorder"); } }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsDirty { get; set; }

        public ArriveNonInventoryLinkedDeclarationViewObject(ICdsDeclaration declaration)
        {
            WrappedEntity = declaration;
            AvailableGoodsLocationQualifiers = new List<GoodsLocationQualifierViewObject>();
            AvailableGoodsLocationTypes = new List<GoodsLocationTypeViewObject>();
        }

        private void UpdateGoodsLocationValues(string value)
        {
            // Null or empty clears all four parts on the entity.
            if (string.IsNullOrEmpty(value))
            {
                GoodsLocationCountry = null;
                GoodsLocationType = null;
                GoodsLocationQualifier = null;
                GoodsLocationDetail = null;
                return;
            }

            // Splits by fixed width: two characters for country, then one for type, one for
            // qualifier and all remaining characters for detail. "GBAUXYZ" gives "GB", "A", "U",
            // "XYZ". "GBA" gives "GB", "A", null, null. A one-character value sets every part to
            // null.
            GoodsLocationCountry = value.Length >= 2 ? value.Substring(0, 2) : null;
            GoodsLocationType = value.Length >= 3 ? value.Substring(2, 1) : null;
            GoodsLocationQualifier = value.Length >= 4 ? value.Substring(3, 1) : null;
            // Detail needs at least five characters in total. A four-character value such as
            // "GBAU" sets detail to null.
            GoodsLocationDetail = value.Length > 4 ? value.Substring(4, value.Length - 4) : null;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Marks the object dirty on every raise, even when a setter is given the value the
            // entity already holds.
            IsDirty = true;
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
