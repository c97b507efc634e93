/*
 * Keeps a place-of-action view object's single summary text in step with its UN location and its
 * goods location country and name, in both directions. SetViewObject derives the summary from the
 * stored fields and then listens for property changes. Editing the summary parses it back into
 * those fields, editing UnLocation rewrites the summary, and any other change rebuilds the
 * summary. The handler detaches itself while it writes, so its own changes do not call it again;
 * TearDown detaches it for good.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ctc.Managers.PlaceOfAction
{
    public class CtcPlaceOfActionManager : ICtcPlaceOfActionManager
    {
        private readonly ISequoiaEntityLookupService m_LookupService;
        private CtcPlaceOfActionViewObject m_ViewObject;

        public CtcPlaceOfActionManager(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        /// <summary>
        /// The summary is computed before subscribing, so that first write does not pass through
        /// the change handler.
        /// </summary>
        public void SetViewObject(CtcPlaceOfActionViewObject viewObject)
        {
            m_ViewObject = viewObject;
            InitialisePlaceOfLocatingViewObject();
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// UnLocation takes precedence. Goods location is used only when both country and name are
        /// present, for example country "GB" and name "London" give "GB London"; otherwise the
        /// summary becomes null.
        /// </summary>
        private void InitialisePlaceOfLocatingViewObject()
        {
            if (!string.IsNullOrEmpty(m_ViewObject.UnLocation))
            {
                m_ViewObject.PlaceOfActionSummary = m_ViewObject.UnLocation;
            }
            else if (!string.IsNullOrEmpty(m_ViewObject.GoodsLocationName) && !string.IsNullOrEmpty(m_ViewObject.GoodsLocationCountry))
            {
                m_ViewObject.PlaceOfActionSummary = string.Format("{0} {1}", m_ViewObject.GoodsLocationCountry, m_ViewObject.GoodsLocationName);
            }
            else
            {
                m_ViewObject.PlaceOfActionSummary = null;
            }
        }

        /// <summary>
        /// Unsubscribing before writing and resubscribing afterwards stops the handler's own
        /// property writes from re-entering it.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

            switch (e.PropertyName)
            {
                case "PlaceOfActionSummary":
                    HandlePlaceOfActionChanged();
                    break;
                case "UnLocation":
                    HandleUnLocationChanged();
                    break;
                default:
                    // Any other property, such as GoodsLocationName, rebuilds the summary; while
                    // UnLocation is set, the summary stays equal to it.
                    InitialisePlaceOfLocatingViewObject();
                    break;
            }

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void HandleUnLocationChanged()
        {
            if (!string.IsNullOrEmpty(m_ViewObject.UnLocation))
            {
                m_ViewObject.PlaceOfActionSummary = m_ViewObject.UnLocation;
            }
            else
            {
                //if unlocation has been cleared then go back to goodslocation and country
                InitialisePlaceOfLocatingViewObject();
            }
        }

        /// <summary>
        /// A summary that matches a UN location code sets UnLocation and leaves the goods fields as
        /// they were. Otherwise the summary is split: "GB London" loses the space at index 2 to
        /// become "GBLondon", giving country "GB" and name "London". Two characters give only a
        /// country, and one gives neither.
        /// </summary>
        private void HandlePlaceOfActionChanged()
        {
            if (!string.IsNullOrEmpty(m_ViewObject.PlaceOfActionSummary))
            {
                var unLoCode = m_LookupService.GetSingleLookup<IUnLocationLookup>("Code = '{0}'", m_ViewObject.PlaceOfActionSummary);
                if (unLoCode != null)
                {
                    m_ViewObject.UnLocation = unLoCode.Code;
                }
                else
                {
                    m_ViewObject.UnLocation = null;

                    // will be combined goodsLocation so 3rd character might need to be removed
                    var summaryParts = m_ViewObject.PlaceOfActionSummary.Length > 2 && m_ViewObject.PlaceOfActionSummary[2].Equals(' ')
                        ? m_ViewObject.PlaceOfActionSummary.Remove(2, 1)
                        : m_ViewObject.PlaceOfActionSummary;

                    m_ViewObject.GoodsLocationCountry = summaryParts.Length >= 2 ? summaryParts.Substring(0, 2) : null;
                    m_ViewObject.GoodsLocationName = summaryParts.Length >= 3 ? summaryParts.Substring(2, summaryParts.Length - 2) : null;
                }
            }
            else
            {
                // A cleared summary clears all three underlying fields.
                m_ViewObject.GoodsLocationCountry = null;
                m_ViewObject.GoodsLocationName = null;
                m_ViewObject.UnLocation = null;
            }
        }

        /// <summary>
        /// Does nothing if SetViewObject was never called.
        /// </summary>
        public void TearDown()
        {
            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }
        }
    }
}
