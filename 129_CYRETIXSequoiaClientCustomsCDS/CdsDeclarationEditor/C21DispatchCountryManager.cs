/*
 * Copies the declaration's DispatchCountry onto its first item each time that property changes,
 * since a C21 declaration holds one item. Manage stores the view object and subscribes to its
 * PropertyChanged event, removing the handler before adding it so that repeat calls leave one
 * subscription. TearDown unsubscribes, and does nothing if Manage never received a view object.
 */
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class C21DispatchCountryManager : IC21DispatchCountryManager
    {
        private CdsDeclarationViewObject m_CdsDeclarationViewObject;

        public void Manage(CdsDeclarationViewObject viewObject)
        {
            if (viewObject == null)
            {
                return;
            }

            m_CdsDeclarationViewObject = viewObject;
            m_CdsDeclarationViewObject.PropertyChanged -= OnPropertyChanged;
            m_CdsDeclarationViewObject.PropertyChanged += OnPropertyChanged;
        }

        public void TearDown()
        {
            if (m_CdsDeclarationViewObject == null)
            {
                return;
            }

            m_CdsDeclarationViewObject.PropertyChanged -= OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Change notifications for every other property are ignored.
            if (args.PropertyName != nameof(CdsDeclarationViewObject.DispatchCountry))
            {
                return;
            }

            //Only one item is allowed for C21.
            var item = m_CdsDeclarationViewObject.Items.First();
            //Temporary detach its handler as this is the owner of this property.
            m_CdsDeclarationViewObject.PropertyChanged -= OnPropertyChanged;
            // First() throws InvalidOperationException if the declaration has no items at this
            // point.
            item.DispatchCountry = m_CdsDeclarationViewObject.DispatchCountry;
            m_CdsDeclarationViewObject.PropertyChanged += OnPropertyChanged;
        }
    }
}
