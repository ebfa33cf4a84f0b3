using System.Drawing;

namespace SudokuSolver
{
    /// <summary>
    /// The drawn 9x9 board: a square with thick lines around it and between the 3x3 blocks, and
    /// thin lines between the cells.
    /// </summary>
    public class SudokuBoard
    {
        private double Width;
        private int ThickLine;
        private int ThinLine;
        private Point TopLeft;
        private double CellWidth;

        /// <summary>
        /// Set the size and place of the board.
        /// </summary>
        /// <param name="CurrentWidth">The side of the square board.</param>
        /// <param name="CurrentThickLine">The width of the lines around the board and between the 3x3 blocks.</param>
        /// <param name="CurrentThinLine">The width of the lines between cells.</param>
        /// <param name="CurrentTopLeft">The top left corner of the board.</param>
        public void Set(double CurrentWidth, int CurrentThickLine, int CurrentThinLine, Point CurrentTopLeft)
        {
            this.Width = CurrentWidth;
            this.ThickLine = CurrentThickLine;
            this.ThinLine = CurrentThinLine;
            this.TopLeft = CurrentTopLeft;

            // Each way there are 4 thick lines and 6 thin ones beside the 9 cells.
            this.CellWidth = (CurrentWidth - 4 * CurrentThickLine - 6 * CurrentThinLine) / 9;
        }

        /// <summary>
        /// Return the box inside the lines of a cell.
        /// </summary>
        /// <param name="Row">The row of the cell, 0 to 8.</param>
        /// <param name="Column">The column of the cell, 0 to 8.</param>
        /// <returns>The box of the cell.</returns>
        public Box GetInnerBoxByRowAndColumn(int Row, int Column)
        {
            double X = this.TopLeft.x + this.GetCellOffset(Column);
            double Y = this.TopLeft.y + this.GetCellOffset(Row);

            return new Box(new Point(X, Y), new Point(X + this.CellWidth, Y + this.CellWidth));
        }

        /// <summary>
        /// Paint the grid lines in black.
        /// </summary>
        /// <param name="Canvas">The graphics to paint on.</param>
        public void Draw(Graphics Canvas)
        {
            // Line i lies just before cell i; line 9 lies after the last cell.
            for (int i = 0; i < 10; i++)
            {
                int LineWidth = (i % 3 == 0) ? this.ThickLine : this.ThinLine;
                float Offset = (float)(this.GetCellOffset(i) - LineWidth);

                Canvas.FillRectangle(Brushes.Black, (float)this.TopLeft.x + Offset, (float)this.TopLeft.y, LineWidth, (float)this.Width);
                Canvas.FillRectangle(Brushes.Black, (float)this.TopLeft.x, (float)this.TopLeft.y + Offset, (float)this.Width, LineWidth);
            }
        }

        /// <summary>
        /// The distance from the board's edge to the start of cell Index, along a row or a column.
        /// </summary>
        private double GetCellOffset(int Index)
        {
            int ThickLines = Index / 3 + 1;

            return ThickLines * this.ThickLine + (Index + 1 - ThickLines) * this.ThinLine + Index * this.CellWidth;
        }
    }
}
