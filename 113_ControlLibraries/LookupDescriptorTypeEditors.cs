// Written for the build: the design-time editors of the LookupDescriptor properties of EntityLookupControl and
// SequoiaEntityTextbox, named by their [Editor] attributes: a drop-down of the descriptors' display names.
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using CYRETIX.Sequoia.Controls.WinForms.LookupControl;
using CYRETIX.Sequoia.Controls.WinForms.SequoiaEntityControls;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    /// <summary>
    /// A design-time drop-down editor that lists the sorted display names of the descriptor classes
    /// deriving from the base type that each subclass names.
    /// </summary>
    public abstract class DisplayNameListTypeEditor : UITypeEditor
    {
        protected abstract Type DescriptorBaseType { get; }

        /// <summary>The display names of the descriptor classes of this assembly.</summary>
        public string[] GetDescriptorNames()
        {
            // Scans every type in the assembly that declares this editor. IsSubclassOf leaves out
            // the base type itself, a subclass without DisplayNameAttribute adds nothing, and
            // duplicate names are kept.
            return typeof(DisplayNameListTypeEditor).Assembly.GetTypes()
                .Where(type => type.IsSubclassOf(DescriptorBaseType))
                .SelectMany(type => type.GetCustomAttributes(typeof(DisplayNameAttribute), true).Cast<DisplayNameAttribute>())
                .Select(attribute => attribute.DisplayName)
                .OrderBy(name => name)
                .ToArray();
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Without an editor service, the value comes back unchanged. The current value is
        /// preselected when it equals a listed name, and a click closes the drop-down.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var editorService = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null) return value;
            var list = new ListBox { BorderStyle = BorderStyle.None };
            list.Items.AddRange(GetDescriptorNames());
            list.SelectedItem = value;
            list.Click += (sender, e) => editorService.CloseDropDown();
            editorService.DropDownControl(list);
            // If nothing is selected, the old value is kept, so this editor never clears the
            // property.
            return list.SelectedItem ?? value;
        }
    }

    public class LookupDescriptorTypeEditor : DisplayNameListTypeEditor
    {
        /// <summary>
        /// Lists the display names of LookupDescriptorBase subclasses.
        /// </summary>
        protected override Type DescriptorBaseType { get { return typeof(LookupDescriptorBase); } }
    }

    public class SequoiaEntityLookupDescriptorTypeEditor : DisplayNameListTypeEditor
    {
        protected override Type DescriptorBaseType { get { return typeof(SequoiaEntityTextboxBehaviourBase); } }
    }
}
