/*
 * Defines a DevExpress toolbar that users cannot close, delete, customize, drag or move.
 */
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.WinFormsClient
{
    public class BarWithoutCloseButton : Bar
    {
        public BarWithoutCloseButton()
        {
            OptionsBar.DisableClose = true;
            OptionsBar.DisableCustomization = true;
            OptionsBar.AllowDelete = false;
            OptionsBar.AllowQuickCustomization = false;
            OptionsBar.DrawDragBorder = false;
        }

        /// <summary>
        /// The empty override replaces the base removal hook, so no removal logic runs from here.
        /// </summary>
        protected override void OnRemove()
        {
        }

        public override bool CanMove
        {
            get { return false; }
        }
    }
}
