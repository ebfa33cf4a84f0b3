using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SudokuSolver.Tests
{
    /// <summary>
    /// Tests that show the window; they stay in this one class so that they never run side by side.
    /// </summary>
    public class Form2Tests
    {
        [Fact]
        public void EachCellFillsTheInsideOfItsSquare()
        {
            using (Form2 Window = new Form2())
            {
                Window.Show();

                for (int Row = 0; Row < 9; Row++)
                {
                    for (int Column = 0; Column < 9; Column++)
                    {
                        // Cells are 46 px with 2 px between them and 4 px more between the blocks.
                        Control Cell = Window.Controls["t" + (Row + 1) + (Column + 1)];
                        Rectangle Expected = new Rectangle(10 + 48 * Column + 4 * (Column / 3), 10 + 48 * Row + 4 * (Row / 3), 46, 46);
                        Assert.Equal(Expected, Cell.Bounds);
                    }
                }
            }
        }

        [Fact]
        public void SolveFillsEveryCellWithTheSolution()
        {
            string Puzzle = SolverXTests.Puzzle;

            using (Form2 Window = new Form2())
            {
                Window.Show();

                // Only the givens are typed; the blanks stay as the window made them.
                for (int k = 0; k < 81; k++)
                {
                    if (Puzzle[k] != '0')
                    {
                        Window.Controls["t" + (k / 9 + 1) + (k % 9 + 1)].Text = Puzzle[k].ToString();
                    }
                }

                ((Button)Window.Controls["SolveButton"]).PerformClick();

                StringBuilder Cells = new StringBuilder();
                for (int k = 0; k < 81; k++)
                {
                    Cells.Append(Window.Controls["t" + (k / 9 + 1) + (k % 9 + 1)].Text);
                }

                Assert.Equal(SolverXTests.Solution, Cells.ToString());
            }
        }
    }
}
