/*
 * Keeps a declaration's LimitDate equal to today plus LimitDays while the declaration has no
 * movement reference number. Manage follows one view object at a time and unsubscribes from the
 * previous one. On attach, it either recomputes the date from the days or back-fills the days from
 * an existing date. After that, each LimitDays change recomputes the date. TearDown unsubscribes
 * from the current object.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Managers
{
    public class LimitDateCalculationManager : ILimitDateCalculationManager
    {
        private CtcDeclarationViewObject m_ViewObject;

        public void Manage(CtcDeclarationViewObject viewObject)
        {
            // Unsubscribing here stops the previous view object's edits from changing dates once
            // another object is being managed.
            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }

            m_ViewObject = viewObject;

            if (m_ViewObject == null)
            {
                return;
            }

            // This runs before subscribing, so setting LimitDays during the back-fill does not
            // raise a recalculation through the handler.
            InitializeValues();
            
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void InitializeValues()
        {
            // Once a movement reference number is present, both values are left exactly as
            // retrieved.
            if (!String.IsNullOrWhiteSpace(m_ViewObject.MovementReferenceNumber))
            {
                return;
            }

            if (m_ViewObject.LimitDays.HasValue)
            {
                RecalculateLimitDate();
            }
            else
            {
                // Limit Days not set, so derive them from the limit date where possible.
                // When an existing declaration is retrieved the limit date is repopulated,
                // but the original limit days are not always returned.
                // By back filling the limit days here, the behaviour stays consistent.

                if (m_ViewObject.LimitDate.HasValue)
                {
                    // For example, a LimitDate ten days from today gives 10. A past date gives a
                    // negative count and is not copied back. Values of 100 or more are also
                    // ignored, matching the 0–99 range in RecalculateLimitDate.
                    var limitDays = (m_ViewObject.LimitDate.Value.Date - DateTime.Today.Date).Days;

                    if (limitDays >= 0 && limitDays < 100)
                    {
                        m_ViewObject.LimitDays = limitDays;
                    }
                }
            }
        }

       
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only LimitDays changes react. Setting LimitDate raises a different property name, so
            // recalculation does not loop.
            if (e.PropertyName == "LimitDays" && String.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
            {
                RecalculateLimitDate();
            }
        }

        private void RecalculateLimitDate()
        {
            // LimitDays of 15 yields today's date plus 15 days. A null, negative or 100-plus value
            // clears LimitDate instead of keeping the old date.
            if (m_ViewObject.LimitDays.HasValue && m_ViewObject.LimitDays.Value >= 0 && m_ViewObject.LimitDays.Value < 100)
            {
                m_ViewObject.LimitDate = DateTime.Today.Date.AddDays(m_ViewObject.LimitDays.Value);
            }
            else
            {
                m_ViewObject.LimitDate = null;
            }
        }

        public void TearDown()
        {
            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }
        }
    }
}
