using System.Collections.Generic;
using System.Text;

namespace SudokuSolver
{
    /// <summary>
    /// This class is used to solve the Sudoku grid as an exact cover problem with Donald Knuth's Algorithm X.
    /// </summary>
    public class AlgorithmX
    {
        #region Public And Protected Members

        /// <summary>
        /// Static, so every instance and every clone reads the same matrix; calling the sized
        /// constructor or Set replaces it for all instances. The search only ever narrows Rows and
        /// Columns, never the matrix itself.
        /// </summary>
        public static bool[,] Grid;
        /// <summary>
        /// Indexes of matrix columns still uncovered; removal in a clone leaves the parent's list
        /// untouched.
        /// </summary>
        public List<int> Columns;
        /// <summary>
        /// Indexes of matrix rows still selectable; values keep their original positions in Grid,
        /// so list order and matrix index differ once rows are removed.
        /// </summary>
        public List<int> Rows;
        public int Width;
        public int Height;
        public static int mCount = 0;

        #endregion

        #region Constructors

        /// <summary>
        /// Empty constructor.
        /// To be used for cloning.
        /// </summary>
        public AlgorithmX()
        {
            this.Columns = new List<int>();
            this.Rows = new List<int>();
            this.Width = 0;
            this.Height = 0;
        }

        /// <summary>
        /// Constructor for all zero grid.
        /// </summary>
        /// <param name="CurrentWidth"></param>
        /// <param name="CurrentHeight"></param>
        public AlgorithmX(int CurrentWidth, int CurrentHeight)
        {
            this.Width = CurrentWidth;
            this.Height = CurrentHeight;
            this.Columns = new List<int>();
            this.Rows = new List<int>();
            Grid = new bool[Height, Width];

            for (int i = 0; i < Height; i++)
            {
                Rows.Add(i);
                for (int j = 0; j < Width; j++)
                {
                    Grid[i, j] = false;
                }
            }

            for (int j = 0; j < Width; j++)
            {
                Columns.Add(j);
            }
        }

        /// <summary>
        /// Set the grid.
        /// </summary>
        /// <param name="CurrentGrid"></param>
        /// <param name="CurrentWidth"></param>
        /// <param name="CurrentHeight"></param>
        public void Set(bool[,] CurrentGrid, int CurrentWidth, int CurrentHeight)
        {
            this.Width = CurrentWidth;
            this.Height = CurrentHeight;
            this.Columns = new List<int>();
            this.Rows = new List<int>();
            Grid = new bool[Height, Width];

            for (int i = 0; i < Height; i++)
            {
                Rows.Add(i);
                for (int j = 0; j < Width; j++)
                {
                    Grid[i, j] = CurrentGrid[i, j];
                }
            }

            for (int j = 0; j < Width; j++)
            {
                Columns.Add(j);
            }
        }
        #endregion

        #region Public And Static Methods

        /// <summary>
        /// A clone directive.
        /// </summary>
        /// <returns>A clone, to be used in searches.</returns>
        public AlgorithmX Clone()
        {
            // Copies only the index lists and sizes; Grid is shared through the static field,
            // which keeps each clone cheap.
            AlgorithmX X = new AlgorithmX();
            X.Height = this.Height;
            X.Width = this.Width;

            for(int i = 0; i < Rows.Count; i++)
            {
                X.Rows.Add(Rows[i]);
            }

            for(int i = 0; i < Columns.Count; i++)
            {
                X.Columns.Add(Columns[i]);
            }

            return X;
        }

        /// <summary>
        /// Set up the initial conditions.
        /// </summary>
        /// <param name="Givens"></param>
        public void SetInitialConditions(List<int> Givens)
        {
            // Starts at 1 because entry 0 of Givens is the solved flag slot, not a row. Each given
            // removes its columns and every row that hits them, so a later given already covered
            // by an earlier one finds no columns left and removes nothing.
            for(int i = 1; i < Givens.Count; i++)
            {
                List<int> ColumnsSelected = this.GetColumnIndexesForASpecifiedRow(Givens[i]);
                List<int> RowsSelected = this.GetListofRowsFromMultipleColumns(ColumnsSelected);
                this.RemoveColumnsAndRowsFromLists(RowsSelected, ColumnsSelected);
            }
        }

        /// <summary>
        /// List driven static algorithm solve.
        /// </summary>
        /// <param name="CurrentlySelectedRow"></param>
        /// <param name="Solution"></param>
        /// <returns>Return a list of integers. First integer has 1 to specify solved, or 0 to specify not solved. All integers afterwards areindexes to the solution.</returns>
        public List<int> Solve(int CurrentlySelectedRow, List<int> Solution)
        {
            //below source: src="http://upload.wikimedia.org/wikipedia/commons/7/7f/Knuth_%27Algorithm_X%27.svg"
            //Knuth algorithm X

            mCount++;

            // Answer copies Solution so siblings in the loop each start from the same parent path;
            // entry 0 is reset to 0 as the flag and path rows follow.
            List<int> Answer = new List<int>();

            for (int i = 0; i < Solution.Count; i++)
            {
                Answer.Add(Solution[i]);
            }

            Answer[0] = 0;

            // The top call passes -1, so no row is added for the root.
            if (CurrentlySelectedRow > -1)
            {
                Answer.Add(CurrentlySelectedRow);
            }            

            // Every column is covered, so the rows chosen on this path are an exact cover.
            if (this.Columns.Count == 0)
            {
                Answer[0] = 1;
                return Answer;
            }

            int LeastAmountOfOnes = 0;

            int ResultingColumn = FindColumnWithLeastAmountOfones(ref LeastAmountOfOnes);

            // A live column with no 1 in any live row cannot be covered, so this branch fails.
            if (LeastAmountOfOnes == 0)
            {
                Answer[0] = 0;
                return Answer;
            }

            List<int> RowIndexesContainingOnesForSelectedColumn = this.GetRowIndexesForASpecifiedColumn(ResultingColumn);

            StringBuilder indexes = new StringBuilder();
            for (int i = RowIndexesContainingOnesForSelectedColumn.Count - 1; i > -1; i--)
            {
                indexes
                    .Append(RowIndexesContainingOnesForSelectedColumn[i])
                    .Append(",");
            }

            // Tries candidate rows from last to first; the first branch reporting 1 ends the
            // search, so only one solution is returned.
            for (int i = RowIndexesContainingOnesForSelectedColumn.Count - 1; i > -1; i--)
            {
                List<int> ColumnsSelected = this.GetColumnIndexesForASpecifiedRow(RowIndexesContainingOnesForSelectedColumn[i]);
                List<int> RowsSelected = this.GetListofRowsFromMultipleColumns(ColumnsSelected);

                AlgorithmX Clone = this.Clone();

                // The chosen row's columns and every row sharing any of them are removed in the
                // clone only, so the next candidate starts from this level's state.
                Clone.RemoveColumnsAndRowsFromLists(RowsSelected, ColumnsSelected);

                List<int> RecursiveSolve = Clone.Solve(RowIndexesContainingOnesForSelectedColumn[i], Answer);

                mCount--;

                if (RecursiveSolve[0] == 1)
                {
                    return RecursiveSolve;
                }

            }


            // Every candidate failed; Answer[0] is still 0, so the caller keeps looking.
            return Answer;

        }

        /// <summary>
        /// Return a list of row indexes from a list of selected columns.
        /// </summary>
        /// <param name="SelectedColumns"></param>
        /// <returns></returns>
        public List<int> GetListofRowsFromMultipleColumns(List<int> SelectedColumns)
        {
            List<int> RowsSelected = new List<int>();
            Dictionary<int, int> Lookup = new Dictionary<int, int>();

            // Lookup guards against duplicates, since a row crossing several selected columns
            // would otherwise be listed once per column.
            for(int i = 0; i < SelectedColumns.Count; i++)
            {
                List<int> CurrentRowIndexes = GetRowIndexesForASpecifiedColumn(SelectedColumns[i]);

                for(int j = 0; j < CurrentRowIndexes.Count; j++)
                {
                    int K = CurrentRowIndexes[j];

                    if(!Lookup.ContainsKey(K))
                    {
                        Lookup.Add(K, K);
                        RowsSelected.Add(K);
                    }
                }
            }

            return RowsSelected;
        }

        /// <summary>
        /// A faster method than repetitively calling a remove method on the column and row list.
        /// </summary>
        /// <param name="RowsToRemove"></param>
        /// <param name="ColumnsToRemove"></param>
        public void RemoveColumnsAndRowsFromLists(List<int> RowsToRemove, List<int> ColumnsToRemove)
        {
            for (int i = 0; i < RowsToRemove.Count; i++)
            {
                // Each index appears at most once in Rows, so after a match the counter is pushed
                // past the end to stop the inner loop.
                for (int j = 0; j < Rows.Count; j++)
                {
                    if (Rows[j] == RowsToRemove[i])
                    {
                        Rows.RemoveAt(j);
                        j = Rows.Count + 12;
                    }
                }
            }

            for(int i = 0; i < ColumnsToRemove.Count; i++)
            {
                for(int j = 0; j < Columns.Count; j++)
                {
                    if(Columns[j] == ColumnsToRemove[i])
                    {
                        Columns.RemoveAt(j);
                        j = Columns.Count + 12;
                    }
                }
            }
        }

        /// <summary>
        /// Check all rows and columns to determine if the grid is all zero.
        /// </summary>
        /// <returns>Return true or false as specified</returns>
        public bool IsEmpty()
        {
            for (int i = 0; i < Rows.Count; i++)
            {
                for (int j = 0; j < Columns.Count; j++)
                {
                    if (Grid[Rows[i], Columns[j]] == true)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Iterate through the selected rows and columns in order to find the one with the least ones present.
        /// </summary>
        /// <param name="LeastAmountOfOnes">The least amount of ones.</param>
        /// <returns>Return the relevant column.</returns>
        public int FindColumnWithLeastAmountOfones(ref int LeastAmountOfOnes)
        {
            // 999 is only an upper start: a column can hold at most Height ones, which is 729 for
            // the puzzle matrix.
            int SelectedCount = 999;
            int ResultingColumn = -1;

            for(int i = 0; i < Columns.Count; i++)
            {
                int CurrentCount = 0;
                // Col only changes when a 1 is found, so a zero-count column returns Columns[0];
                // the caller ignores the column when the count is 0.
                int Col = Columns[0];

                for(int j = 0; j < Rows.Count; j++)
                {
                    if(Grid[Rows[j], Columns[i]])
                    {
                        CurrentCount++;
                        Col = Columns[i];
                    }
                }

                if(CurrentCount < SelectedCount)
                {
                    SelectedCount = CurrentCount;
                    ResultingColumn = Col;

                    // Zero cannot be beaten and means a dead end, so scanning stops early.
                    if(SelectedCount == 0)
                    {
                        LeastAmountOfOnes = 0;
                        return ResultingColumn;
                    }
                }
            }

            // With no live columns this leaves 999 and returns -1; Solve reaches here only when
            // a column is left, so a live column exists.
            LeastAmountOfOnes =  SelectedCount;
            return ResultingColumn;
        }

        /// <summary>
        /// A method that returns the row indexs from a given column index.
        /// </summary>
        /// <param name="ColumnIndex">The column to get the rows from.</param>
        /// <returns>Return a list of indexes of all rows that contain a 1, from the specified column.</returns>
        public List<int> GetRowIndexesForASpecifiedColumn(int ColumnIndex)
        {
            List<int> Answer = new List<int>();

            for (int i = 0; i < Rows.Count; i++)
            {
                if (Grid[Rows[i], ColumnIndex] == true)
                {
                    Answer.Add(Rows[i]);
                }
            }

            return Answer;
        }

        /// <summary>
        /// A method that returns the column indexs from a given row index.
        /// </summary>
        /// <param name="RowIndex">The row to get the columns from.</param>
        /// <returns>Return a list of indexes of all columns that contain a 1, from the specified row.</returns>
        public List<int> GetColumnIndexesForASpecifiedRow(int RowIndex)
        {
            List<int> Answer = new List<int>();

            for (int i = 0; i < Columns.Count; i++)
            {
                if (Grid[RowIndex, Columns[i]] == true)
                {
                    Answer.Add(Columns[i]);
                }
            }

            return Answer;
        }
        #endregion
    }
}
