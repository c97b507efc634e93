/*
 * Lets the user enter a consignment key in five masked boxes (shed, airport, master, house, split)
 * laid over a DevExpress combo whose dropdown lists recently used keys. Callers add entries with
 * AddToMruList or CommitCurrentToMru, which put the newest at index 0 and move a repeated key to
 * the top instead of adding it twice. Choosing a dropdown entry copies its five fields back into
 * the boxes, while the combo's own text is kept blank. Typing in the shed, airport, house or split
 * box raises DataChanged, and Enter in any box raises EnterKeyPressed.
 */
namespace CYRETIX.Sequoia.Controls.WinForms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    using global::CYRETIX.Sequoia.Controls.WinForms.CoreControls;

    public partial class FullyQualifiedAirWaybillMruCombo : UserControl
    {
        /// <summary>
        /// One remembered key, stored directly as a combo item and compared by value so that a
        /// repeat can be found and moved.
        /// </summary>
        [Serializable]
        public class ConsignmentMruListItem
        {
            public string Shed { get; set; }

            public string Airport { get; set; }

            public string Master { get; set; }

            public string House { get; set; }

            public string Split { get; set; }

            public override string ToString()
            {
                // Each field is right-aligned in a fixed-width column of 17, 43, 35, 38 and 26
                // characters, so a three-letter shed is preceded by 14 spaces; the combo shows
                // this string for the item.
                return string.Format("{0, 17}{1, 43}{2, 35}{3,38}{4,26}", this.Shed, this.Airport, this.Master, this.House, this.Split);
            }

            public override bool Equals(object obj)
            {
                ConsignmentMruListItem mruItem = obj as ConsignmentMruListItem;

                if (mruItem != null)
                {
                    // Ordinal, case-sensitive comparison of all five fields, called on this
                    // instance's strings, so they must be non-null here.
                    return this.Shed.Equals(mruItem.Shed) && this.Airport.Equals(mruItem.Airport) && this.Master.Equals(mruItem.Master) && this.House.Equals(mruItem.House) && this.Split.Equals(mruItem.Split);
                }

                return false;
            }


            public override int GetHashCode()
            {
                // Equal items give equal concatenations and so equal hashes; keys such as "A"+"BC"
                // and "AB"+"C" share a hash, but Equals still tells them apart.
                return (this.Shed + this.Airport + this.Master + this.House + this.Split).GetHashCode();
            }
        }

        [Serializable]
        [System.Xml.Serialization.XmlInclude(typeof(ConsignmentMruListItem))]
        public class ConsignmentMruListItems : HashSet<ConsignmentMruListItem>
        {
        }

        public event EventHandler DataChanged;

        public event EventHandler EnterKeyPressed;

        public string Shed
        {
            // Reads the box's edit value as a string; the setter writes straight into the same
            // box.
            get { return txtShed.EditValue.ToString(); }
            set { txtShed.EditValue = value; }
        }

        public string Airport
        {
            get { return txtAirport.EditValue.ToString(); }
            set { txtAirport.EditValue = value; }
        }

        public string Master
        {
            get { return txtMaster.EditValue.ToString(); }
            set { txtMaster.EditValue = value; }
        }

        public string House
        {
            get { return txtHouse.EditValue.ToString(); }
            set { txtHouse.EditValue = value; }
        }

        public string Split
        {
            get { return txtSplit.EditValue.ToString(); }
            set { txtSplit.EditValue = value; }
        }


        /// <summary>
        /// The attribute only informs the designer; the constructor assigns the same 10 at run
        /// time.
        /// </summary>
        [DefaultValue(10)]
        public int MaximumMruListLength { get; set; }


        /// <summary>
        ///   Initializes a new instance of the FullyQualifiedAirWaybillMruCombo class.
        /// </summary>
        public FullyQualifiedAirWaybillMruCombo()
        {
            InitializeComponent();
            MaximumMruListLength = 10;
        }

        public void Clear()
        {
            txtShed.EditValue = string.Empty;
            txtAirport.EditValue = string.Empty;
            txtMaster.EditValue = string.Empty;
            txtHouse.EditValue = string.Empty;
            txtSplit.EditValue = string.Empty;
        }

        public void AddToMruList(string shed, string airport, string master, string house, string split)
        {
            ConsignmentMruListItem mruItem = new ConsignmentMruListItem { Shed = shed, Airport = airport, Master = master, House = house, Split = split };

            this.AddToMruList(mruItem);
        }

        public void AddToMruList(ConsignmentMruListItem mruItem)
        {
            // Removal comes first so that a repeated key ends up only once, at the top.
            this.RemoveItemIfAlreadyExists(mruItem);
            // Trimming happens before the insert, so the list can reach MaximumMruListLength + 1:
            // with a limit of 10 and 11 items, index 10 is dropped and the insert makes 11 again.
            if (this.cboQueryMru.Properties.Items.Count > this.MaximumMruListLength)
            {
                this.cboQueryMru.Properties.Items.RemoveAt(this.MaximumMruListLength);
            }
            this.cboQueryMru.Properties.Items.Insert(0, mruItem);
        }

        private void RemoveItemIfAlreadyExists(ConsignmentMruListItem mruItem)
        {
            // Contains uses ConsignmentMruListItem.Equals, so any entry with identical fields
            // counts as present.
            if (this.cboQueryMru.Properties.Items.Contains(mruItem))
            {
                this.cboQueryMru.Properties.Items.Remove(mruItem);
            }
        }

        public ConsignmentMruListItems GetMruList()
        {
            ConsignmentMruListItems mruList = new ConsignmentMruListItems();
            for (int i = 0; i < this.cboQueryMru.Properties.Items.Count; i++)
            {
                // The cast expects every combo item to be a ConsignmentMruListItem, as
                // AddToMruList inserts.
                mruList.Add((ConsignmentMruListItem)this.cboQueryMru.Properties.Items[i]);
            }
            return mruList;
        }

        private void OnCboQueryMruTextChanged(object sender, EventArgs e)
        {
            // Blanks the combo's text whenever it changes, so a chosen entry never shows as text
            // behind the boxes.
            this.cboQueryMru.Text = String.Empty;
        }

        private void OnCboQueryMruCloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // Anything other than an MRU entry, such as closing with no choice, leaves the boxes
            // unchanged.
            var mruItem = e.Value as ConsignmentMruListItem;
            if (mruItem == null)
            {
                return;
            }
            this.txtShed.EditValue = mruItem.Shed;
            this.txtAirport.EditValue = mruItem.Airport;
            this.txtMaster.EditValue = mruItem.Master;
            this.txtHouse.EditValue = mruItem.House;
            this.txtSplit.EditValue = mruItem.Split;
        }

        public void CommitCurrentToMru()
        {
            // The entry is built from what the boxes show now; an empty box gives an empty field.
            this.AddToMruList(this.txtShed.EditValue.ToString(), this.txtAirport.EditValue.ToString(), this.txtMaster.EditValue.ToString(), this.txtHouse.EditValue.ToString(), this.txtSplit.EditValue.ToString());
        }

        private void TextBoxTextChanged(object sender, EventArgs e)
        {
            OnDataChanged();
        }

        protected void OnDataChanged()
        {
            if (this.DataChanged != null)
            {
                this.DataChanged(this, EventArgs.Empty);
            }
        }

        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character for Enter; all five boxes share this handler.
            if (e.KeyChar == '\r')
            {
                this.OnEnterKeyPressed();
            }
        }

        private void OnEnterKeyPressed()
        {
            if (this.EnterKeyPressed != null)
            {
                this.EnterKeyPressed(this, EventArgs.Empty);
            }
        }
    }
}
