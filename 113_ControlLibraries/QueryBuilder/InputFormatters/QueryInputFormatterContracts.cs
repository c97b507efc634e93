/*
 * Formats a given WinForms control and has its own TearDown step.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.InputFormatters
{
    public interface IQueryBuilderFormatter
    {        
        void FormatControl(Control control);
        void TearDown();
    }    
}
