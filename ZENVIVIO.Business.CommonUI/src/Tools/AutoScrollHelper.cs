using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace ZENVIVIO.Business.CommonUI.Tools.AutoScrollTimer
{
    /// <summary>
    /// Scrolls a grid while something is dragged near its top or bottom edge. ScrollIfNeeded is
    /// called from DragOver; a timer keeps scrolling a row at a time while the cursor stays within
    /// EdgeSize pixels of the edge and a mouse button is held.
    /// </summary>
    public class AutoScrollHelper
    {
        private const int EdgeSize = 20;
        private readonly GridView _view;
        private readonly Timer _timer = new Timer { Interval = 100 };

        public AutoScrollHelper(GridView view)
        {
            _view = view;
            _timer.Tick += (sender, e) =>
            {
                int delta = Delta();
                if (delta == 0 || Control.MouseButtons == MouseButtons.None)
                    _timer.Stop();
                else
                    Scroll(delta);
            };
        }

        public void ScrollIfNeeded()
        {
            if (Delta() != 0)
            {
                if (!_timer.Enabled)
                    _timer.Start();
            }
            else
            {
                _timer.Stop();
            }
        }

        /// <summary>
        /// -1 near the top edge, 1 near the bottom edge, else 0.
        /// </summary>
        private int Delta()
        {
            if (_view.GridControl == null)
                return 0;

            Point position = _view.GridControl.PointToClient(Control.MousePosition);
            if (position.X < 0 || position.X > _view.GridControl.Width)
                return 0;
            if (position.Y >= 0 && position.Y < EdgeSize)
                return -1;
            if (position.Y > _view.GridControl.Height - EdgeSize && position.Y <= _view.GridControl.Height)
                return 1;
            return 0;
        }

        private void Scroll(int delta)
        {
            int top = _view.TopRowIndex + delta;
            if (top >= 0 && top < _view.RowCount)
                _view.TopRowIndex = top;
        }
    }
}
