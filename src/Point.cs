namespace SudokuSolver
{
    /// <summary>
    /// A point of the board, in pixels.
    /// </summary>
    public class Point
    {
        public double x;
        public double y;

        /// <summary>
        /// Constructor from both coordinates.
        /// </summary>
        /// <param name="CurrentX"></param>
        /// <param name="CurrentY"></param>
        public Point(double CurrentX, double CurrentY)
        {
            this.x = CurrentX;
            this.y = CurrentY;
        }
    }
}
