/*
 * Checks AlgorithmX on two small exact cover matrices, one row of the bool grid per option. The
 * tests expect the returned list to start with 1 followed by the chosen row indices when a cover
 * exists, and to start with 0 when none does.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SudokuSolver.Tests
{
    public class AlgorithmXTests
    {
        /// <summary>
        /// Sets the matrix, with no rows chosen beforehand, and solves it.
        /// </summary>
        private static List<int> Solve(bool[,] Grid)
        {
            AlgorithmX X = new AlgorithmX();
            List<int> Chosen = new List<int> { 0 };
            // Set is given the column count before the row count.
            X.Set(Grid, Grid.GetLength(1), Grid.GetLength(0));
            X.SetInitialConditions(Chosen);
            return X.Solve(-1, Chosen);
        }

        [Fact]
        public void KnuthsExampleIsCoveredByRowsOneThreeAndFive()
        {
            // Rows {0,3,6}, {0,3}, {3,4,6}, {2,4,5}, {1,2,5,6}, {1,6} over 7 columns.
            bool[,] Grid = new bool[6, 7];
            int[][] Ones = { new[] { 0, 3, 6 }, new[] { 0, 3 }, new[] { 3, 4, 6 }, new[] { 2, 4, 5 }, new[] { 1, 2, 5, 6 }, new[] { 1, 6 } };
            for (int Row = 0; Row < Ones.Length; Row++)
            {
                foreach (int Column in Ones[Row])
                {
                    Grid[Row, Column] = true;
                }
            }

            List<int> Answer = Solve(Grid);

            Assert.Equal(1, Answer[0]);
            // Rows 1, 3 and 5, which are {0,3}, {2,4,5} and {1,6}, cover each of the 7 columns
            // exactly once; the rows after the flag come in no fixed order, so they are sorted.
            Assert.Equal(new[] { 1, 3, 5 }, Answer.Skip(1).OrderBy(Row => Row));
        }

        [Fact]
        public void AColumnThatNoRowCanCoverGivesZero()
        {
            // Both rows share column 0, and columns 1 and 2 each need one of them.
            bool[,] Grid = { { true, true, false }, { true, false, true } };

            Assert.Equal(0, Solve(Grid)[0]);
        }
    }
}
