/*
 * Bindable special handling section with nine independent code slots, a visibility flag for the
 * line and a lookup command. Each setter stores the value and raises PropertyChanged under its own
 * name. The codes are not checked, ordered or de-duplicated, so the same code can sit in several
 * slots and gaps between slots are allowed.
 */
using System.Windows.Input;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class SpecialHandlingCodesModel : ModelObject
    {
        /// <summary>
        /// Nine fixed slots rather than a collection, so a tenth code would need another field and
        /// property.
        /// </summary>
        private string m_SpecialHandlingCode1;
        private string m_SpecialHandlingCode2;
        private string m_SpecialHandlingCode3;
        private string m_SpecialHandlingCode4;
        private string m_SpecialHandlingCode5;
        private string m_SpecialHandlingCode6;
        private string m_SpecialHandlingCode7;
        private string m_SpecialHandlingCode8;
        private string m_SpecialHandlingCode9;
        /// <summary>
        /// Assigned from outside; the model does not decide which slot a looked-up code goes into.
        /// </summary>
        private ICommand m_LookupSpecialHandlingCodeCommand;

        /// <summary>
        /// Setting the property raises PropertyChanged even when the value is already the same.
        /// </summary>
        public bool SpecialHandlingLineVisible
        {
            get { return m_SpecialHandlingLineVisible; }
            set
            {
                m_SpecialHandlingLineVisible = value; 
                RaisePropertyChanged("SpecialHandlingLineVisible");
            }
        }
        
        public ICommand LookupSpecialHandlingCodeCommand
        {
            get { return m_LookupSpecialHandlingCodeCommand; }
            set
            {
                m_LookupSpecialHandlingCodeCommand = value;
                RaisePropertyChanged("LookupSpecialHandlingCodeCommand");
            }
        }

        /// <summary>
        /// Each code property is separate; clearing one slot does not shift the following codes up.
        /// </summary>
        public string SpecialHandlingCode9
        {
            get { return m_SpecialHandlingCode9; }
            set
            {
                m_SpecialHandlingCode9 = value;
                RaisePropertyChanged("SpecialHandlingCode9");
            }
        }

        public string SpecialHandlingCode8
        {
            get { return m_SpecialHandlingCode8; }
            set
            {
                m_SpecialHandlingCode8 = value;
                RaisePropertyChanged("SpecialHandlingCode8");
            }
        }

        public string SpecialHandlingCode7
        {
            get { return m_SpecialHandlingCode7; }
            set
            {
                m_SpecialHandlingCode7 = value;
                RaisePropertyChanged("SpecialHandlingCode7");
            }
        }

        public string SpecialHandlingCode6
        {
            get { return m_SpecialHandlingCode6; }
            set
            {
                m_SpecialHandlingCode6 = value;
                RaisePropertyChanged("SpecialHandlingCode6");
            }
        }

        public string SpecialHandlingCode5
        {
            get { return m_SpecialHandlingCode5; }
            set
            {
                m_SpecialHandlingCode5 = value;
                RaisePropertyChanged("SpecialHandlingCode5");
            }
        }

        public string SpecialHandlingCode4
        {
            get { return m_SpecialHandlingCode4; }
            set
            {
                m_SpecialHandlingCode4 = value;
                RaisePropertyChanged("SpecialHandlingCode4");
            }
        }

        public string SpecialHandlingCode3
        {
            get { return m_SpecialHandlingCode3; }
            set
            {
                m_SpecialHandlingCode3 = value;
                RaisePropertyChanged("SpecialHandlingCode3");
            }
        }

        public string SpecialHandlingCode2
        {
            get { return m_SpecialHandlingCode2; }
            set
            {
                m_SpecialHandlingCode2 = value;
                RaisePropertyChanged("SpecialHandlingCode2");
            }
        }

        public string SpecialHandlingCode1
        {
            get { return m_SpecialHandlingCode1; }
            set
            {
                m_SpecialHandlingCode1 = value;
                RaisePropertyChanged("SpecialHandlingCode1");
            }
        }

        /// <summary>
        /// Field initializers run before any constructor body, so a new instance shows the special
        /// handling line until something sets SpecialHandlingLineVisible to false; its place at the
        /// end of the class does not matter.
        /// </summary>
        private bool m_SpecialHandlingLineVisible = true;
        
    }
}
