// Stand-in for Microsoft.VisualBasic.PowerPacks (Visual Basic Power Packs, not served): the shape container and the line shape
// that view designer files set up. The container is a control that draws its line shapes.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        public AnchorStyles Anchor { get; set; }
        public Color BorderColor { get; set; } = SystemColors.WindowText;
        public string Name { get; set; }

        internal abstract void Draw(Graphics graphics);
    }

    public class LineShape : Shape
    {
        public int X1 { get; set; }
        public int X2 { get; set; }
        public int Y1 { get; set; }
        public int Y2 { get; set; }

        internal override void Draw(Graphics graphics)
        {
            using (var pen = new Pen(BorderColor))
                graphics.DrawLine(pen, X1, Y1, X2, Y2);
        }
    }

    public class ShapeCollection : List<Shape>
    {
    }

    /// <summary>The control the shapes of a form or user control stand on.</summary>
    public class ShapeContainer : UserControl
    {
        public ShapeCollection Shapes { get; } = new ShapeCollection();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var shape in Shapes)
                shape.Draw(e.Graphics);
        }
    }
}
