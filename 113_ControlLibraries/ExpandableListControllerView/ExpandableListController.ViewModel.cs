using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView
{

    #region ViewArgument definitions

    public class ExpandableListHeaderPanelArgs
    {
        public string ButtonName { get; }
        public Image Image { get; }
        public int Order { get; }
        public ICommand CommandToInvoke { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="buttonName">Name attached to the button</param>
        /// <param name="image">Icon associated with the button</param>
        /// <param name="order">Order in which to display button.  1..Max Integer</param>
        /// <param name="commandToInvoke">Command that is invoked by this button</param>
        public ExpandableListHeaderPanelArgs(string buttonName, Image image, int order, ICommand commandToInvoke)
        {
            ButtonName = buttonName;
            Image = image;
            Order = order;
            CommandToInvoke = commandToInvoke;
        }
    }
    #endregion

    /// <summary>
    /// This is a skinned panel.  The panel has 2 properties: ElementState and Text
    /// Set the ElementState property to paint the panel with a skin.
    /// Set the Text property to change the text value. This control also supports a Bold Font.
    /// </summary>
    public class SkinnedPanel : PanelControl
    {
        private bool m_FirstLoadComplete;
        private ObjectState m_ElementState;
        private SkinElement m_Element;

        /// <summary>
        /// Default constructor
        /// </summary>
        public SkinnedPanel()
        {
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, false);
        }

        /// <summary>
        /// Gets or sets the state of the skinnedpanel.
        /// </summary>
        /// <value>The state of the element.</value>
        public ObjectState ElementState
        {
            get { return m_ElementState; }
            set
            {
                m_ElementState = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Implements the OnPaint method.  This method is responsible for taking the given panel state and painting
        /// the appropriate skin onto the panel.
        /// </summary>
        /// <param name="e">PaintEventArgs.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (DesignMode)
            {
                base.OnPaint(e);
                return;
            }

            if (!m_FirstLoadComplete)
            {
                m_FirstLoadComplete = true;

                var form = TopLevelControl as XtraForm;
                var skin = BarSkins.GetSkin(form != null ? form.LookAndFeel.ActiveLookAndFeel : LookAndFeel.ActiveLookAndFeel);
                m_Element = skin[BarSkins.SkinBar];
            }

            var painter = SkinElementPainter.Default;
            var appear = m_Element.GetAppearanceDefault();
            var bounds = new Rectangle(Point.Empty, Size);

            var info = new SkinElementInfo(m_Element, bounds);

            using (var cache = new GraphicsCache(e.Graphics))
            {
                info.Cache = cache;
                info.State = ElementState;

                info.ImageIndex = -1;
                info.CalcRectangle(bounds);

                painter.DrawObject(info);

                var sfFormat = new StringFormat();

                using (Brush brush = new SolidBrush(appear.ForeColor))
                {
                    bounds.Inflate(0, -2);
                    var font = appear.Font ?? Font;

                    painter.DrawCaption(info, Text, font, brush, m_Element.ContentMargins.Deflate(bounds), sfFormat);
                }
            }
        }
    }
}
