/*
 * Links a ButtonEdit to a SequoiaEntityTextbox so that clicking the editor's first button focuses
 * the textbox and opens its lookup dialog; other buttons are ignored.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Controls.WinForms.SequoiaEntityControls
{
   public static class SequoiaEntityTextboxExtensionMethods
   {
      public static void BindButtonEditLookup(this SequoiaEntityTextbox textbox, ButtonEdit buttonEdit)
      {
         buttonEdit.ButtonClick += delegate(object obj, ButtonPressedEventArgs e)
         {
            if (e.Button != buttonEdit.Properties.Buttons[0])
               return;

            textbox.Focus();
            textbox.DoLookup();
         };
      }
   }
}
