/*
 * Represents one other-charge line on the air waybill: description, IATA code, due party, amount
 * and per-kilogram rate, plus the commands that look up, fetch or clear a charge. The commands and
 * the contents of DueList come from outside; this model only stores them and raises
 * PropertyChanged through ModelObject. Each line keeps the ChargesModel passed to its constructor.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Core;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;
using CYRETIX.Common.Winforms;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class OtherChargeModel : ModelObject
    {
        public ICommand LookupOtherChargeByDescriptionCommand
        {
            get
            {
                return m_LookupOtherChargeByDescriptionCommand;
            }
            set
            {
                m_LookupOtherChargeByDescriptionCommand = value;
                RaisePropertyChanged("LookupOtherChargeByDescriptionCommand");
            }
        }
        public ICommand GetOtherChargeByDescriptionCommand
        {
            get
            {
                return m_GetOtherChargeByDescriptionCommand;
            }
            set
            {
                m_GetOtherChargeByDescriptionCommand = value;
                RaisePropertyChanged("GetOtherChargeByDescriptionCommand");
            }
        }
        /// <summary>
        /// Holds the choices for Due. It is created empty, and filling it in place updates bound
        /// lists without raising DueList.
        /// </summary>
        public ObservableCollection<string> DueList
        {
            get
            {
                return m_DueList;
            }
            set
            {
                m_DueList = value;
                RaisePropertyChanged("DueList");
            }
        }
        /// <summary>
        /// Only a flag for the view to bind to; the Amount setter doesn't check it, so code can
        /// still assign Amount while it is true.
        /// </summary>
        public bool AmountReadOnly
        {
            get
            {
                return m_AmountReadOnly;
            }
            set
            {
                m_AmountReadOnly = value;
                RaisePropertyChanged("AmountReadOnly");
            }
        }
        public ICommand ClearChargeLineCommand
        {
            get
            {
                return m_ClearChargeLineCommand;
            }
            set
            {
                m_ClearChargeLineCommand = value;
                RaisePropertyChanged("ClearChargeLineCommand");
            }
        }

        public ICommand LookupIataCodeCommand
        {
            get
            {
                return m_LookupIataCodeCommand;
            }
            set
            {
                m_LookupIataCodeCommand = value;
                RaisePropertyChanged("LookupIataCodeCommand");
            }
        }

        /// <summary>
        /// Also raises PropertyChanged for Iata, so anything bound to Iata, including its error
        /// display, is re-read when the due party changes, even though m_Iata itself isn't
        /// modified.
        /// </summary>
        public string Due
        {
            get
            {
                return m_Due;
            }
            set
            {
                m_Due = value;
                RaisePropertyChanged("Due");
                RaisePropertyChanged("Iata");
            }
        }

        /// <summary>
        /// Nullable, so the field can hold no value at all, which is distinct from zero.
        /// </summary>
        public decimal? Amount
        {
            get
            {
                return m_Amount;
            }
            set
            {
                m_Amount = value;
                RaisePropertyChanged("Amount");
            }
        }

        /// <summary>
        /// Stored apart from Amount; setting it doesn't recompute Amount.
        /// </summary>
        public decimal? PerKilogram
        {
            get
            {
                return m_PerKilogram;
            }
            set
            {
                m_PerKilogram = value;
                RaisePropertyChanged("PerKilogram");
            }
        }

        public string Iata
        {
            get
            {
                return m_Iata;
            }
            set
            {
                m_Iata = value;
                RaisePropertyChanged("Iata");
            }
        }

        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
                RaisePropertyChanged("Description");
            }
        }

        /// <summary>
        /// Typed as object; code that uses it has to cast it.
        /// </summary>
        public object ParentAwbDataContext
        {
            get
            {
                return m_ParentAwbDataContext;
            }
            set
            {
                m_ParentAwbDataContext = value;
                RaisePropertyChanged("ParentAwbDataContext");
            }
        }

        /// <summary>
        /// Internal with a private setter, so it is fixed once the constructor has run; a null
        /// chargesModel argument is stored as is.
        /// </summary>
        internal ChargesModel ChargesModel { get; private set; }

        public OtherChargeModel(ChargesModel chargesModel)
        {
            this.ChargesModel = chargesModel;
            DueList = new ObservableCollection<string>();
        }

        private string m_Description;
        private string m_Iata;
        private decimal? m_PerKilogram;
        private decimal? m_Amount;
        private string m_Due;
        private ICommand m_LookupIataCodeCommand;
        private ICommand m_ClearChargeLineCommand;
        private bool m_AmountReadOnly;
        private ObservableCollection<string> m_DueList;
        private ICommand m_LookupOtherChargeByDescriptionCommand;
        private ICommand m_GetOtherChargeByDescriptionCommand;
        private object m_ParentAwbDataContext;
    }
}
