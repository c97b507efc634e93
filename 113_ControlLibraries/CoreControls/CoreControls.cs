// Written for the build: the core editors that the designers of 113 (party controls, air waybill combo, entity lookup,
// search criteria dialog) create, named by their callers; no file of the first commit declares them.
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Controls.WinForms.CoreControls
{
    /// <summary>A text editor with the CYRETIX text behaviour (auto tab, select all on enter, cue banner).</summary>
    public class TextboxCore : TextEdit
    {
        public TextboxCore()
        {
            TextBehavior = new TextEditBehavior(this);
            TextBehavior.OnLoaded();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextEditBehavior TextBehavior { get; private set; }

        public bool SelectAllOnEnter { get { return TextBehavior.SelectAllOnEnter; } set { TextBehavior.SelectAllOnEnter = value; } }
        public string EditMask { get { return Properties.Mask.EditMask; } set { Properties.Mask.EditMask = value; } }
        public MaskType MaskType { get { return Properties.Mask.MaskType; } set { Properties.Mask.MaskType = value; } }
        public bool ShowPlaceHolders { get { return Properties.Mask.ShowPlaceHolders; } set { Properties.Mask.ShowPlaceHolders = value; } }
        public bool UseMaskAsDisplayFormat { get { return Properties.Mask.UseMaskAsDisplayFormat; } set { Properties.Mask.UseMaskAsDisplayFormat = value; } }

        /// <summary>Raised before the edit value changes (129's request deletion dialog); a handler may cancel the change or replace the new value.</summary>
        public event DevExpress.XtraEditors.Controls.ChangingEventHandler EditValueChanging;
        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                var e = new DevExpress.XtraEditors.Controls.ChangingEventArgs(base.EditValue, value);
                EditValueChanging?.Invoke(this, e);
                if (!e.Cancel) base.EditValue = e.NewValue;
            }
        }
    }

    /// <summary>A button editor with the CYRETIX text behaviour.</summary>
    public class ButtonEditCore : ButtonEdit
    {
        public ButtonEditCore()
        {
            TextBehavior = new TextEditBehavior(this);
            TextBehavior.OnLoaded();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextEditBehavior TextBehavior { get; private set; }

        public bool SelectAllOnEnter { get { return TextBehavior.SelectAllOnEnter; } set { TextBehavior.SelectAllOnEnter = value; } }
        public string EditMask { get { return Properties.Mask.EditMask; } set { Properties.Mask.EditMask = value; } }
        public MaskType MaskType { get { return Properties.Mask.MaskType; } set { Properties.Mask.MaskType = value; } }
        public bool ShowPlaceHolders { get { return Properties.Mask.ShowPlaceHolders; } set { Properties.Mask.ShowPlaceHolders = value; } }
        public bool UseMaskAsDisplayFormat { get { return Properties.Mask.UseMaskAsDisplayFormat; } set { Properties.Mask.UseMaskAsDisplayFormat = value; } }
    }

    /// <summary>A popup container editor with the CYRETIX text behaviour; the down arrow opens the drop-down unless turned off.</summary>
    public class PopupContainerEditCore : PopupContainerEdit
    {
        public PopupContainerEditCore()
        {
            TextBehavior = new TextEditBehavior(this);
            TextBehavior.OnLoaded();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextEditBehavior TextBehavior { get; private set; }

        public bool EnableDropdownOnDownArrowKey { get; set; } = true;
        public string EditMask { get { return Properties.Mask.EditMask; } set { Properties.Mask.EditMask = value; } }
        public MaskType MaskType { get { return Properties.Mask.MaskType; } set { Properties.Mask.MaskType = value; } }
        public bool ShowPlaceHolders { get { return Properties.Mask.ShowPlaceHolders; } set { Properties.Mask.ShowPlaceHolders = value; } }
        public bool UseMaskAsDisplayFormat { get { return Properties.Mask.UseMaskAsDisplayFormat; } set { Properties.Mask.UseMaskAsDisplayFormat = value; } }
    }

    public class ButtonCore : SimpleButton { }

    public class LabelCore : LabelControl { }

    public static class TextEditCueBannerExtensions
    {
        /// <summary>Sets the prompt that the editor shows while it is empty.</summary>
        public static void SetCueBannerText(this TextEdit textEdit, string cueBannerText)
        {
            textEdit.Properties.NullValuePrompt = cueBannerText;
        }
    }
}
