/*
 * Keeps a declaration's local reference number (LRN) in step with its selected badge.
 * ManageViewObject stores the view object and serial number, subscribes to property changes and
 * fills an empty LRN. Later changes to BadgeCode rebuild the LRN, unless the declaration was
 * created through the API or generation is switched off. An LRN is built as a role part of up to
 * three characters, an office part of up to three characters, then a date-and-serial tail.
 * TearDown detaches the handler.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class CdsDeclarationLrnManager : ICdsDeclarationLrnManager
    {
        CdsDeclarationViewObject m_ViewObject;

        int? m_LrnSerialNumber;

        public void ManageViewObject(CdsDeclarationViewObject viewObject, int? lrnSerialNumber)
        {
            m_ViewObject = viewObject;
            m_LrnSerialNumber = lrnSerialNumber;

            // Removing the handler before adding it means a repeated call on the same view object
            // still leaves only one subscription.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            // An LRN that is already set is kept as loaded; only an empty one is generated here.
            if (string.IsNullOrEmpty(m_ViewObject.LocalReferenceNumber))
            {
                GenerateLocalReferenceNumber();
            }
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(m_ViewObject.DeclarationCreatedUsingApi)
                return;

            if(e.PropertyName.Equals("BadgeCode") && !m_ViewObject.DoNotGenerateLocalReferenceNumber)
            {
                GenerateLocalReferenceNumber();
            }
        }

        private void GenerateLocalReferenceNumber()
        {
            // Without a badge role no prefix can be built, so the LRN is left unchanged.
            if(string.IsNullOrEmpty(m_ViewObject.SelectedBadge?.Role))
            {
                return;
            }
            if(string.IsNullOrEmpty(m_ViewObject.LocalReferenceNumber))
            {
                // A brand new LRN needs the serial number passed to ManageViewObject; without it
                // the LRN stays empty.
                if(!m_LrnSerialNumber.HasValue)
                {
                    return;
                }
                var currentLrnDateAndSerial = CdsDeclarationLrnBuilder.BuildCdsDeclarationLrnSerialNumberAndDate(m_LrnSerialNumber.Value);
                SetLrn(currentLrnDateAndSerial);
                return;
            }
            // The first three characters of the existing LRN are compared with the badge role. On
            // a mismatch, everything from index 6 onward (the date-and-serial tail) is kept, and
            // the six-character prefix is rebuilt from the new badge.
            var roleOfBadge = m_ViewObject.LocalReferenceNumber.Substring(0, 3);
            if( !roleOfBadge.Equals(m_ViewObject.SelectedBadge.Role) )
            {
                SetLrn(m_ViewObject.LocalReferenceNumber.Substring(6));
                return;
            }
            if (string.IsNullOrEmpty(m_ViewObject.SelectedBadge.Location))
            {
                return;
            }
            // The office is the three characters starting at index 2 of a location longer than
            // three characters, so "XY123" gives "123". A location of up to three characters is
            // used whole.
            var selectedOffice = m_ViewObject.SelectedBadge.Location.Length > 3 ?   m_ViewObject.SelectedBadge.Location.Substring(2,3): m_ViewObject.SelectedBadge.Location ;
            var selectedRoleAndOfficeCombined = m_ViewObject.SelectedBadge.Role + selectedOffice;
            var lrnRoleAndOfficeCombined = m_ViewObject.LocalReferenceNumber.Substring(0,6);
            // Even when the role matches, a different office still means the prefix is replaced
            // while the tail is kept.
            if(!lrnRoleAndOfficeCombined.Equals(selectedRoleAndOfficeCombined))
            {
                SetLrn(m_ViewObject.LocalReferenceNumber.Substring(6));
            }
        }

        private void SetLrn(string currentLrnDateAndSerial)
        {
            // The role is cut to its first three characters so the prefix keeps the fixed width
            // that the Substring(6) calls above rely on.
            string role = m_ViewObject.SelectedBadge.Role.Length > 3 ? m_ViewObject.SelectedBadge.Role.Substring(0, 3) : m_ViewObject.SelectedBadge.Role;
            string office = m_ViewObject.SelectedBadge.Location.Length > 3 ? m_ViewObject.SelectedBadge.Location.Substring(2, 3) : m_ViewObject.SelectedBadge.Location;

            m_ViewObject.LocalReferenceNumber = string.Format("{0}", role)
                + string.Format("{0}", office)
                + string.Format("{0}", currentLrnDateAndSerial);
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
