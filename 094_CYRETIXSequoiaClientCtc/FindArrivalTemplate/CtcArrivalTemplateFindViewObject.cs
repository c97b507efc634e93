/*
 * Wraps one arrival-template search result so a data-bound view can show and edit it and be told
 * of changes. Each property except IsSimplifiedDisplayValue reads and writes straight through to
 * WrappedEntity and then raises PropertyChanged, so WrappedEntity must be non-null before any of
 * them is used. IsSimplifiedDisplayValue is kept only in this object and never reaches the wrapped
 * result.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Server.Client.CtcService;

namespace CYRETIX.Sequoia.Client.Ctc.FindArrivalTemplate
{
    public class CtcArrivalTemplateFindViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Replacing this object raises no PropertyChanged, so bound views keep showing the old
        /// values until they are refreshed some other way.
        /// </summary>
        public CtcArrivalTemplateFindResult WrappedEntity { get; set; }

        /// <summary>
        /// A null result is accepted here and fails only later, with a NullReferenceException on
        /// the first pass-through property access.
        /// </summary>
        public CtcArrivalTemplateFindViewObject(CtcArrivalTemplateFindResult templateResult)
        {
            WrappedEntity = templateResult;
        }

        public bool? Type
        {
            get
            {
                return WrappedEntity.Type;
            }
            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Backing field for display text held only on the view object and not copied into
        /// WrappedEntity.
        /// </summary>
        private string m_IsSimplifiedDisplayValue;
        public string IsSimplifiedDisplayValue
        {
            get { return m_IsSimplifiedDisplayValue; }
            set { m_IsSimplifiedDisplayValue = value;OnPropertyChanged("Type"); }
        }

        public string Name
        {
            get
            {
                return WrappedEntity.Name;
            }
            set
            {
                WrappedEntity.Name = value;
                OnPropertyChanged("Name");
            }
        }

        public string Description
        {
            get
            {
                return WrappedEntity.Description;
            }
            set
            {
                WrappedEntity.Description = value;
                OnPropertyChanged("Description");
            }
        }

        public DateTime CreatedOn
        {
            get
            {
                return WrappedEntity.CreatedOn;
            }
            set
            {
                WrappedEntity.CreatedOn = value;
                OnPropertyChanged("CreatedOn");
            }
        }

        public string CreatedBy
        {
            get
            {
                return WrappedEntity.CreatedBy;
            }
            set
            {
                WrappedEntity.CreatedBy = value;
                OnPropertyChanged("CreatedBy");
            }
        }

        /// <summary>
        /// Copies the delegate to a local first, so a handler that unsubscribes between the null
        /// check and the call cannot cause a NullReferenceException. With no subscribers, nothing
        /// happens.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) 
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
