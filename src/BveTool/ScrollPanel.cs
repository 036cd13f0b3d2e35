/*
 * Provides a panel that scrolls by a configurable step on the mouse wheel, vertically by default
 * and horizontally while Shift is held. Unless AutoScrollControlIntoView is set, it keeps the view
 * still when a child control gets focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable

namespace BveTool {
    public class ScrollPanel : Panel{
        private bool autoScrollControlIntoView = false;
        private int increment = 10;

        /// <summary>
		/// マウスホイールの移動増分を取得または設定します
		/// </summary>
		public int Increment { get { return increment; } set { this.increment = Math.Abs(value); } }
		protected override void OnMouseWheel(MouseEventArgs e) {
            if (Control.ModifierKeys == Keys.Shift) {
                // AutoScrollPosition reads back as negative offsets but is set with positive ones,
                // hence the negations. With Increment 10, one notch (Delta 120) and 3 wheel lines,
                // the step is 10*120/120*3 = 30 pixels, toward the left or top when Delta is
                // positive.
                this.AutoScrollPosition = new Point(-this.AutoScrollPosition.X - this.increment * e.Delta / 120 * SystemInformation.MouseWheelScrollLines, -this.AutoScrollPosition.Y);
            } else if (Control.ModifierKeys == Keys.None) {
                this.AutoScrollPosition = new Point(-this.AutoScrollPosition.X, -this.AutoScrollPosition.Y - this.increment * e.Delta / 120 * SystemInformation.MouseWheelScrollLines);
            }
        }

        /// <summary>
        ///　フォーカスされたコントロールがSystemで表示範囲外である場合に，フォーカスされたコントロールを表示する．
        ///</summary>
		public bool AutoScrollControlIntoView { get { return autoScrollControlIntoView; } set { autoScrollControlIntoView = value; } }
        /// <summary>
        ///　フォーカスされたコントロールがSystemで表示範囲外である場合に，フォーカスされたコントロールを表示する．
        ///</summary>
		/// <param name="activeControl"></param>
		protected override Point ScrollToControl(Control activeControl) {
            if (AutoScrollControlIntoView) {
                return base.ScrollToControl(activeControl);
            } else {
                // Returning the current offsets as a point keeps the view where it is instead of
                // jumping to the focused control.
                return new Point(-this.HorizontalScroll.Value, -this.VerticalScroll.Value);
            }
        }
    }
}
