// Stand-in for ExoticControls.SplitButton (a third-party control that is not in the first commit): a Button
// with a drop-down arrow at its right edge. A click on the arrow opens a menu of the items added with
// AddDropDownItemAndHandle; any other click (or the button's key) raises ButtonClick.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExoticControls
{
    public class SplitButton : Button
    {
        private const int ArrowWidth = 16;
        private ContextMenuStrip dropDown = new ContextMenuStrip();
        private bool pressedOnArrow = false;

        public event EventHandler ButtonClick;

        public void AddDropDownItemAndHandle(string text, EventHandler handler)
        {
            dropDown.Items.Add(text, null, handler);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            pressedOnArrow = mevent.X >= Width - ArrowWidth;
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            pressedOnArrow = false;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (pressedOnArrow)
            {
                dropDown.Show(this, new Point(0, Height));
            }
            else if (ButtonClick != null)
            {
                ButtonClick(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = Width - ArrowWidth;
            int y = Height / 2;
            pevent.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 5);
            pevent.Graphics.FillPolygon(SystemBrushes.ControlText, new Point[] {
                new Point(x + 4, y - 2), new Point(x + 12, y - 2), new Point(x + 8, y + 2) });
        }
    }
}
