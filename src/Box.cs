namespace SudokuSolver
{
    /// <summary>
    /// A rectangle of the board, given by its top left and bottom right corners.
    /// </summary>
    public class Box
    {
        public Point TopLeft;
        public Point BottomRight;

        /// <summary>
        /// Constructor from both corners.
        /// </summary>
        /// <param name="CurrentTopLeft"></param>
        /// <param name="CurrentBottomRight"></param>
        public Box(Point CurrentTopLeft, Point CurrentBottomRight)
        {
            this.TopLeft = CurrentTopLeft;
            this.BottomRight = CurrentBottomRight;
        }
    }
}
