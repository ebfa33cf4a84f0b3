using System;
using System.Windows.Forms;

namespace SudokuSolver
{
    /// <summary>
    /// The start of the program.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Opens the window.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.Run(new Form2());
        }
    }
}
