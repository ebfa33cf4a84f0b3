/*
 * Solves a 9x9 Sudoku given as an 81-character string of digits by turning it into an exact cover
 * problem for AlgorithmX. Solve builds a 729-row by 324-column boolean matrix in which each row is
 * one digit placed in one cell and each column is one constraint. It then removes the given
 * digits, lets AlgorithmX search, and decodes the chosen rows back into cells. IsInGroupX and
 * GetGroupNumber map a cell to its 3x3 box, which picks the box constraint columns. The result is
 * 81 digits in row-major order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;


namespace SudokuSolver
{
    public class SolverX
    {

        public SolverX()
        {
        }

        public bool IsInGroupX(int Row, int Column, int GroupNumber)
        {
            // The group number is split into a block row c and a block column r, each scaled to
            // its top-left cell; e.g. group 5 gives c=3 and r=6, covering rows 3 to 5 and columns
            // 6 to 8.
            int c = GroupNumber / 3;
            int r = GroupNumber - c * 3;

            c *= 3;
            r *= 3;

            for (int i = c; i < 3 + c; i++)
            {
                for (int k = r; k < 3 + r; k++)
                {
                    if (k == Column && i == Row)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public int GetGroupNumber(int Row, int Column)
        {
            // Returns the first of the nine boxes holding the cell, which works out to
            // 3*(Row/3)+Column/3; a cell outside 0 to 8 matches none and gives -1.
            for (int k = 0; k < 9; k++)
            {
                if (IsInGroupX(Row, Column, k))
                {
                    return k;
                }
            }

            return -1;
        }
        public string Solve(string puzzle)
        {
            try
            {
                int NumberOfConstraints = 9 * 9 * 4;
                int possibilities = 9 * 9 * 9;


                bool[,] Grid = new bool[possibilities, NumberOfConstraints];
                int i, j, k;

                for (i = 0; i < possibilities; i++)
                {
                    for (j = 0; j < NumberOfConstraints; j++)
                    {
                        Grid[i, j] = false;
                    }
                }

                // Column blocks: 0 to 80 hold one column per cell, 81 to 161 row-and-digit at
                // 81+9*row+digit, 162 to 242 column-and-digit at 162+9*column+digit, and from 243
                // one block of nine per box at 243+9*box, ending at 323.
                List<int> offsets = new List<int>();
                offsets.Add(0);
                offsets.Add(81);
                offsets.Add(162);
                offsets.Add(243);
                offsets.Add(252);
                offsets.Add(261);
                offsets.Add(270);
                offsets.Add(279);
                offsets.Add(288);
                offsets.Add(297);
                offsets.Add(306);
                offsets.Add(315);


                int Digit, Row;
                List<int> Constraints;

                // Digit is the digit index 0 to 8, Row the grid row and k the grid column. The
                // matrix row R is 81*digit+9*row+column, e.g. digit 5 at row 2, column 3 gives
                // 81*4+18+3=345.
                for (Digit = 0; Digit < 9; Digit++)
                {
                    for (Row = 0; Row < 9; Row++)
                    {
                        for (k = 0; k < 9; k++)
                        {
                            Constraints = new List<int>();
                            Constraints.Add(offsets[0] + Row * 9 + k);
                            Constraints.Add(offsets[1] + Digit + Row * 9);
                            Constraints.Add(offsets[2] + Digit + k * 9);
                            int groupnumber = GetGroupNumber(Row, k);

                            // Each candidate row gets exactly four ones: its cell, row-digit,
                            // column-digit and box-digit columns.
                            Constraints.Add(offsets[3 + groupnumber] + Digit);

                            int R = 81 * Digit + Row * 9 + k;

                            for (int s = 0; s < Constraints.Count; s++)
                            {
                                Grid[R, Constraints[s]] = true;
                            }
                        }
                    }
                }

                List<int> Givens = new List<int>();
                // Slot 0 is kept for the solved flag that AlgorithmX.Solve writes into its answer
                // list; SetInitialConditions starts reading at index 1.
                Givens.Add(0);

                for (i = 0; i < 9; i++)
                {
                    for (j = 0; j < 9; j++)
                    {
                        // Each character is one cell in row-major order, and zero means empty.
                        // Digit d gives matrix row 81*(d-1)+9*i+j. A non-digit character or a
                        // string shorter than 81 throws, and the outer catch shows the error and
                        // returns an empty string.
                        k = 9 * i + j;
                        string number = "";
                        number += puzzle[k];
                        int number2 = Convert.ToInt16(number, 10);
                        if (number2 > 0)
                        {
                            number2--;
                            Givens.Add(81 * number2 + 9 * i + j);
                        }
                    }
                }

                int[,] Solution = new int[9, 9];

                for (int m = 0; m < 9; m++)
                {
                    for (int n = 0; n < 9; n++)
                    {
                        Solution[m, n] = 0;
                    }
                }

                AlgorithmX X = new AlgorithmX();
                // Width is the 324 constraints and height the 729 candidates. SetInitialConditions
                // must run after Set, since it reads the loaded grid to drop the givens' rows and
                // columns.
                X.Set(Grid, NumberOfConstraints, possibilities);
                X.SetInitialConditions(Givens);
                // -1 adds no row at the top level; the result holds the flag, then the givens,
                // then the rows chosen by the search.
                List<int> recursivesolve = X.Solve(-1, Givens);

                if (recursivesolve[0] == 1)
                {
                    // Index 0 is the flag, so decoding starts at 1; e.g. row 490 gives n=6, q=0
                    // and w=4, putting 7 at row 0, column 4.
                    for (int ii = 1; ii < recursivesolve.Count; ii++)
                    {
                        int m = recursivesolve[ii];
                        int n = m / 81;
                        int q = (m - 81 * n) / 9;
                        int w = m - (81 * n + q * 9);

                        try
                        {
                            Solution[q, w] = n + 1;
                        }
                        catch (Exception) { }
                    }
                }

                // If no cover was found, Solution stays all zeros and the string is 81 zeros.
                StringBuilder SolutionText = new StringBuilder();

                for (int ii = 0; ii < 9; ii++)
                {
                    for (int jj = 0; jj < 9; jj++)
                    {
                        SolutionText.Append(Solution[ii, jj]);
                    }
                }

                return SolutionText.ToString();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }

            return "";
        }
    }
}
