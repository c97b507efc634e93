/*
 * Wraps a commodity measure for display, passing most fields straight through and cleaning up the
 * notes. The constructor copies the measure's related countries once, sorted by name, into
 * CountryViewObject instances, so later changes to the measure's list do not show up here.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Tariff.Client.ViewObjects
{
    public class MeasureViewObject
    {
        private ICommodityMeasure m_Measure;
        private IList<CountryViewObject> m_CountryViewObjects = new List<CountryViewObject>();

        public string Description => m_Measure.Description;

        /// <summary>
        /// Builds a new read-only wrapper over the same list on every access; HasCountries creates
        /// one just to read its count.
        /// </summary>
        public ReadOnlyCollection<CountryViewObject> Countries => new ReadOnlyCollection<CountryViewObject>(m_CountryViewObjects);
        public string TaxType => m_Measure.TaxType;
        public string Duty => m_Measure.Duty;
        public string Quota => m_Measure.Quota;
        /// <summary>
        /// Null or empty notes become an empty string, and other notes have leading and trailing
        /// whitespace trimmed.
        /// </summary>
        public string Notes => string.IsNullOrEmpty(m_Measure.Notes) ? string.Empty : m_Measure.Notes.Trim();
        public string Participant => m_Measure.Participant;

        public bool HasCountries => Countries.Count > 0;

        public MeasureViewObject(ICommodityMeasure measure)
        {
            m_Measure = measure;
            GetListOfCountries();
        }

        private void GetListOfCountries()
        {
            // OrderBy is a stable sort, so countries with equal names keep their source order.
            foreach (var relatedCountry in m_Measure.RelatedCountries.OrderBy(x => x.CountryName))
            {
                m_CountryViewObjects.Add(new CountryViewObject {CountryCode = relatedCountry.IsoCountryCode, CountryName = relatedCountry.CountryName});
            }
        }
    }
}
