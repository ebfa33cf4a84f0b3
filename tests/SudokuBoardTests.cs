using System.Drawing;
using Xunit;

namespace SudokuSolver.Tests
{
    public class SudokuBoardTests
    {
        [Fact]
        public void DrawPaintsThickLinesAroundBlocksAndThinLinesBetweenCells()
        {
            SudokuBoard Board = new SudokuBoard();
            Board.Set(450, 6, 2, new SudokuSolver.Point(4, 4));

            using (Bitmap Picture = new Bitmap(460, 460))
            {
                using (Graphics Canvas = Graphics.FromImage(Picture))
                {
                    Canvas.Clear(Color.White);
                    Board.Draw(Canvas);
                }

                int Black = Color.Black.ToArgb();
                int White = Color.White.ToArgb();
                int Middle = 30;

                // Along one row of cells: the outer line at 4 to 9, a thin line at 56 and 57, a
                // thick one at 152 to 157 and the far edge at 448 to 453, with white cells between.
                int[] BlackAt = { 4, 9, 56, 57, 152, 157, 448, 453 };
                int[] WhiteAt = { 3, 10, 55, 58, 151, 158, 447, 454 };

                foreach (int X in BlackAt)
                {
                    Assert.Equal(Black, Picture.GetPixel(X, Middle).ToArgb());
                    Assert.Equal(Black, Picture.GetPixel(Middle, X).ToArgb());
                }

                foreach (int X in WhiteAt)
                {
                    Assert.Equal(White, Picture.GetPixel(X, Middle).ToArgb());
                    Assert.Equal(White, Picture.GetPixel(Middle, X).ToArgb());
                }
            }
        }
    }
}
