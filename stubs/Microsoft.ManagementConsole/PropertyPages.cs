// Stand-in for the MMC 3.0 host API (Microsoft.ManagementConsole): property pages and the sheet that holds them.
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Microsoft.ManagementConsole.Advanced;

namespace Microsoft.ManagementConsole
{
    /// <summary>A page of a property sheet, showing a Windows Forms control.</summary>
    public class PropertyPage
    {
        public string Title { get; set; }
        public Control Control { get; set; }
        /// <summary>Set when the page holds changes to apply; enables the Apply button.</summary>
        public bool Dirty { get; set; }
        public string HelpTopic { get; set; }
        /// <summary>The sheet the page stands in, once the host has shown it.</summary>
        public PropertySheet ParentSheet { get; internal set; }

        protected virtual void OnInitialize() { }
        protected virtual bool OnApply() { return true; }
        protected virtual bool OnOK() { return OnApply(); }
        protected virtual bool QueryCancel() { return true; }
        protected virtual void OnCancel() { }
        protected virtual void OnDestroy() { }
        protected virtual bool OnKillActive() { return true; }
        protected virtual void OnSetActive() { }
    }

    /// <summary>The pages a node adds in OnAddPropertyPages.</summary>
    public sealed class PropertyPageCollection : Collection<PropertyPage>
    {
    }

    /// <summary>The property sheet window holding the pages of one node.</summary>
    public sealed class PropertySheet
    {
        private readonly PropertyPageCollection m_Pages;

        internal PropertySheet(PropertyPageCollection pages)
        {
            m_Pages = pages;
            foreach (PropertyPage page in pages) page.ParentSheet = this;
        }

        public string Title { get; set; }

        public int PageCount
        {
            get { return m_Pages.Count; }
        }

        public PropertyPage GetPropertyPage(int index)
        {
            return m_Pages[index];
        }

        public DialogResult ShowDialog(MessageBoxParameters parameters)
        {
            return MessageBox.Show(parameters.Text, parameters.Caption, parameters.Buttons, parameters.Icon,
                parameters.DefaultButton, parameters.Options);
        }
    }
}
