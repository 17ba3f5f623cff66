/*
 * A text cell for a DataGridView that, while it is the grid's current cell, gives up a square at
 * its right edge to a drawn push button with three dots. The side of that square equals the cell
 * height. Painting, editing-control placement and the error icon all narrow the cell by that
 * height. The mouse handlers hit-test the pointer against the square and invalidate the cell so
 * the button redraws as pushed or normal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AutoDialerOperator.UI.Controls
{
    public class CustomGridEditorCell : DataGridViewTextBoxCell
    {
        public CustomGridEditorCell()
        {
        }

        /// <summary>
        /// Narrows the editor by the cell height so it leaves the button visible; a 100×20 cell
        /// gives an editor 80 pixels wide.
        /// </summary>
        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip
            , DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded
            , bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            if (this.DataGridView.CurrentCell == this)
            {
                int height = cellBounds.Height;
                cellBounds.Size = new Size(cellBounds.Width - height, cellBounds.Height);
            }
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle
                , singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        /// <summary>
        /// Shifts the error icon left by the row height so it sits beside the button rather than
        /// under it.
        /// </summary>
        protected override Rectangle GetErrorIconBounds(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex)
        {
            Rectangle result = base.GetErrorIconBounds(graphics, cellStyle, rowIndex);

            if (this.DataGridView.CurrentCell == this && this.DataGridView.CurrentCell.OwningRow != null)
            {
                int height = this.DataGridView.CurrentCell.OwningRow.Height;
                result = new Rectangle(result.X - height, result.Y, result.Width, result.Height);
            }

            return result;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex
            , DataGridViewElementStates cellState, object value, object formattedValue, string errorText
            , DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle
            , DataGridViewPaintParts paintParts)
        {
            if (this.DataGridView.CurrentCell == this)
            {
                int height = cellBounds.Height;
                cellBounds.Size = new Size(cellBounds.Width - height, cellBounds.Height);

                Rectangle buttonArea = new Rectangle(cellBounds.Right, cellBounds.Top, height, cellBounds.Height);
                ButtonState buttonState = ButtonState.Normal;
                // The button is drawn pushed only while the left mouse button is held with the
                // pointer over the square.
                if (Control.MouseButtons == MouseButtons.Left) 
                    if (this.ButtonContainsMousePosition(Control.MousePosition))
                        buttonState = ButtonState.Pushed;

                ControlPaint.DrawButton(graphics, buttonArea, buttonState);
                // Puts three dots in the lower third of the button; for a 21-pixel button, margin
                // is 5 and offset is 14, so the dots start 4, 9 and 14 pixels from its left edge
                // and 14 pixels down.
                int margin = buttonArea.Width / 4;
                int offset = buttonArea.Width / 3 * 2;
                graphics.DrawRectangle(Pens.Black, buttonArea.X + margin - 1, buttonArea.Y + offset, 1, 1);
                graphics.DrawRectangle(Pens.Black, new Rectangle(buttonArea.X + 2 * margin - 1, buttonArea.Y + offset, 1, 1));
                graphics.DrawRectangle(Pens.Black, new Rectangle(buttonArea.X + 3 * margin - 1, buttonArea.Y + offset, 1, 1));

            }
            // The base cell paints into the narrowed bounds, so its background and text do not
            // cover the button drawn just before.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            // Drawn last so it lies over the base painting, inset one pixel inside the narrowed
            // bounds.
            if (this.DataGridView != null && this.DataGridView.CurrentCell == this)
                ControlPaint.DrawFocusRectangle(graphics, new Rectangle(cellBounds.X + 1, cellBounds.Y + 1
                    , cellBounds.Width - 3, cellBounds.Height - 3));
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Repaints so the button shows its pushed state.
            if (this.DataGridView != null && this.ButtonContainsMousePosition(Control.MousePosition))
                this.DataGridView.Invalidate(this.GetCurrentCellRectangle());
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // A click away from the button gets normal cell handling; a click on the button never
            // reaches the base handler.
            if (this.DataGridView == null || !this.ButtonContainsMousePosition(Control.MousePosition))
            {
                base.OnMouseClick(e);
                return;
            }
            ContactGrid parent = GetContactGridParent();
        }

        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Repaints on release, and likewise on leave, so a pushed button returns to normal.
            this.DataGridView.Invalidate(this.GetCurrentCellRectangle());
        }

        protected override void OnMouseLeave(int rowIndex)
        {
            base.OnMouseLeave(rowIndex);

            this.DataGridView.Invalidate(this.GetCurrentCellRectangle());
        }


        #region Helper methods

        private bool ButtonContainsMousePosition(Point mousePosition)
        {
            if (this.DataGridView == null)
                return false;

            // Screen coordinates from Control.MousePosition become grid client coordinates. The
            // square is the rightmost height-by-height area, and an empty cell rectangle yields a
            // zero-size square that contains no point.
            Point pt = this.DataGridView.PointToClient(mousePosition);
            Rectangle cellRectangle = this.GetCurrentCellRectangle();

            int height = cellRectangle.Height;
            Rectangle buttonArea = new Rectangle(cellRectangle.Right - height, this.GetCurrentCellRectangle().Y, height, height);

            return buttonArea.Contains(pt);
        }

        private Rectangle GetCurrentCellRectangle()
        {
            if (this.DataGridView == null)
                return new Rectangle();

            Point pt = this.DataGridView.PointToClient(Control.MousePosition);
            // The rectangle belongs to whatever cell the pointer is over, found by hit test, not
            // to this cell by its own indices; off any cell it is empty.
            DataGridView.HitTestInfo hitTestInfo = this.DataGridView.HitTest(pt.X, pt.Y);

            if (hitTestInfo.Type != DataGridViewHitTestType.Cell)
                return new Rectangle(0, 0, 0, 0);

            return this.DataGridView.GetCellDisplayRectangle(hitTestInfo.ColumnIndex, hitTestInfo.RowIndex, true);
        }

        private ContactGrid GetContactGridParent()
        {
            // A direct cast, so it throws InvalidCastException when the host grid is not a
            // ContactGrid.
            return (ContactGrid)this.DataGridView;
        }

        #endregion
     
    }
}
