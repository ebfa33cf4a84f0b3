/*
 * Checks SolverX on 81-character grids read row by row with 0 for a blank: a solvable puzzle comes
 * back filled, and one with a repeated digit comes back as 81 zeros.
 */
using Xunit;

namespace SudokuSolver.Tests
{
    public class SolverXTests
    {
        public const string Puzzle = "530070000600195000098000060800060003400803001700020006060000280000419005000080079";
        public const string Solution = "534678912672195348198342567859761423426853791713924856961537284287419635345286179";

        [Fact]
        public void SolveReturnsTheSolution()
        {
            Assert.Equal(Solution, new SolverX().Solve(Puzzle));
        }

        [Fact]
        public void TwoEqualDigitsInOneRowGiveAllZeros()
        {
            string Conflicting = "55" + Puzzle.Substring(2);

            Assert.Equal(new string('0', 81), new SolverX().Solve(Conflicting));
        }
    }
}
