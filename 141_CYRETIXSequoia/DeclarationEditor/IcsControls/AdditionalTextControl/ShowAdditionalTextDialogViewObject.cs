/*
 * Holds the dialog's editable text, tracks whether it was changed and raises PropertyChanged for
 * data bindings.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using System.Runtime.CompilerServices;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.AdditionalTextControl
{
    public class AdditionalTextDialogViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        #region Field

        private string m_AdditionalText;
        public event PropertyChangedEventHandler PropertyChanged;
        public bool IsDirty { get; set; }

        #endregion

        #region Properties

        public string AdditionalText
        {
            get { return m_AdditionalText; }
            set
            {
                m_AdditionalText = value;
                OnPropertyChanged("AdditionalText");
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Sets the field directly, so the initial text neither marks the object dirty nor raises
        /// PropertyChanged.
        /// </summary>
        public AdditionalTextDialogViewObject(string additionalText)
        {
            m_AdditionalText = additionalText;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Every set of AdditionalText marks the object dirty, even when the new value equals the
        /// old one. The dialog presenter clears IsDirty after accepting.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
