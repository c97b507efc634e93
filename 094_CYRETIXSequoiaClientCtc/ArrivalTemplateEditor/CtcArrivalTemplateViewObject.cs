// Written for the build: the arrival template editor's view object (no file of the first commit holds it), from its callers and
// in the form of CtcDeclarationTemplateViewObject: the template's name and description, and the arrival it holds.
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;

namespace CYRETIX.Sequoia.Client.Ctc.ArrivalTemplateEditor
{
    /// <summary>
    /// Wraps an arrival template for the template editor and builds a CtcArrivalViewObject over the
    /// template's arrival. Name and Description are forwarded to the entity. Every change to them,
    /// and every PropertyChanged the held arrival raises, sets IsDirty and is raised again here
    /// under the same property name. Replacing Arrival moves that subscription to the new view
    /// object and points the entity's ArrivalTemplate at its entity.
    /// </summary>
    public class CtcArrivalTemplateViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        private CtcArrivalViewObject m_Arrival;

        public CtcArrivalTemplateViewObject(ICtcArrivalTemplate ctcArrivalTemplate)
        {
            WrappedEntity = ctcArrivalTemplate;
            // Assigned through the property so that the subscription to the arrival's changes is
            // made.
            Arrival = new CtcArrivalViewObject(ctcArrivalTemplate.ArrivalTemplate);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ICtcArrivalTemplate WrappedEntity { get; set; }

        public bool IsDirty { get; set; }

        public CtcArrivalViewObject Arrival
        {
            get => m_Arrival;
            set
            {
                // Unsubscribing first stops a replaced arrival from still marking this template
                // dirty.
                if (m_Arrival != null) m_Arrival.PropertyChanged -= OnChildViewObjectPropertyChanged;
                m_Arrival = value;
                // A null arrival also clears the entity's ArrivalTemplate; the setter itself
                // neither sets IsDirty nor raises PropertyChanged.
                WrappedEntity.ArrivalTemplate = value?.WrappedEntity;
                if (m_Arrival != null) m_Arrival.PropertyChanged += OnChildViewObjectPropertyChanged;
            }
        }

        public string Name
        {
            get => WrappedEntity.Name;
            set
            {
                WrappedEntity.Name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public string Description
        {
            get => WrappedEntity.Description;
            set
            {
                WrappedEntity.Description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        private void OnChildViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
