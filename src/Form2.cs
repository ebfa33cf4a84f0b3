/*
 * Builds a 9 by 9 Sudoku entry grid on a window by placing 81 text boxes over the cells of a drawn
 * board, and fills them with a solver's answer when Solve is clicked. The load handler sets up the
 * board geometry and places each box from that board's cell corners. The paint handler redraws the
 * same board, so both depend on m_SudokuBoard. Each box is named t followed by its row and column
 * digits, and the click handler finds boxes by those names.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace SudokuSolver
{
    public class Form2 : Form
    {
        public Form2()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            m_SudokuBoard = new SudokuBoard();

        }

    	private System.ComponentModel.IContainer components;
    	private SudokuBoard m_SudokuBoard = new SudokuBoard();
    	private System.Windows.Forms.Button SolveButton;
    	void Form2_Load(object sender, EventArgs e)
    	{
            
            // Board origin and side length are in pixels; at (4,4) with side 450, the board ends
            // left of the Solve button at x 480.
            int BoardX = 4;
            int BoardY = 4;

            double BoardWidth = 450;
            double BoardLength = 450;

            //Condition That Works With Squares
            if (BoardWidth > BoardLength)
            {
                // Only the width is narrowed, so the board stays square when the width is larger;
                // with both at 450 nothing changes.
                BoardWidth = BoardLength;
            }
            // This replaces the board from the constructor, and Set gives it the geometry that
            // both the cell boxes and Paint use.
            m_SudokuBoard = new SudokuBoard();
            m_SudokuBoard.Set(BoardWidth, 6, 2, new Point(BoardX, BoardY));
            //Textbox Construction
            for (int RowCount = 0; RowCount < 9; RowCount++)
            {
                for (int ColumnCount = 0; ColumnCount < 9; ColumnCount++) 
                {
                    //Control Group
                    Box CellBox = m_SudokuBoard.GetInnerBoxByRowAndColumn(RowCount, ColumnCount);
                    TextBox CellTextBox = new TextBox();
                    this.SuspendLayout();
                    CellTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    CellTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    // This location is overwritten by the SetBounds call below.
                    CellTextBox.Location = new System.Drawing.Point(344, 248);
                    CellTextBox.Margin = new System.Windows.Forms.Padding(2);
                    CellTextBox.MaxLength = 1;
                    // For example, row 0, column 2 gives "t13", the name SolveButton_Click looks
                    // up.
                    CellTextBox.Name = "t" + Convert.ToString(RowCount + 1) + Convert.ToString(ColumnCount + 1);
                    CellTextBox.ShortcutsEnabled = false;
                    CellTextBox.Size = new System.Drawing.Size(37, 37);
                    CellTextBox.TabIndex = 4;
                    CellTextBox.Text = "";
                    CellTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                    CellTextBox.WordWrap = false;
                    this.Controls.Add(CellTextBox);
                    this.ResumeLayout(false);
                    this.PerformLayout();
                    // A single-line TextBox keeps a height fixed by its font, so Multiline lets
                    // SetBounds apply the cell height.
                    CellTextBox.Multiline = true;
                    
                    // Size is the absolute corner difference; corners at 4 and 54 give 50.
                    int CellHeight = Convert.ToInt16(Math.Abs(-CellBox.BottomRight.y + CellBox.TopLeft.y));
                    int CellWidth = Convert.ToInt16(Math.Abs(-CellBox.BottomRight.x + CellBox.TopLeft.x));
                    CellTextBox.SetBounds(Convert.ToInt16(CellBox.TopLeft.x), Convert.ToInt16(CellBox.TopLeft.y), CellWidth, CellHeight);
                }
            }

      
            

        }

    	void SolveButton_Click(object sender, EventArgs e)
        {
            // Cells are read row by row, from t11 to t99; an empty cell is a blank.
            StringBuilder Puzzle = new StringBuilder();

            for (int k = 0; k < 81; k++)
            {
                // k runs row by row, so k 10 gives row 2, column 2, which is "t22".
                string CellText = this.Controls["t" + Convert.ToString(k / 9 + 1) + Convert.ToString(k % 9 + 1)].Text;
                Puzzle.Append(CellText == "" ? "0" : CellText);
            }

            string Solution = new SolverX().Solve(Puzzle.ToString());

            // SolverX returns "" after it has shown the error, and the cells then stay as they are.
            if (Solution == "")
            {
                return;
            }

            for (int k = 0; k < 81; k++)
            {
                // The solution is read in the same row-major order, so character k goes back to
                // the cell it came from.
                this.Controls["t" + Convert.ToString(k / 9 + 1) + Convert.ToString(k % 9 + 1)].Text = Convert.ToString(Solution[k]);
            }
        }

    	void Form2_Paint(object sender, PaintEventArgs e)
        {
            m_SudokuBoard.Draw(e.Graphics);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		/// <summary>
		/// Load runs before the form is first shown, so the cell boxes exist before Solve can be
		/// clicked.
		/// </summary>
		void InitializeComponent()
        {
            this.SolveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SolveButton
            // 
            this.SolveButton.Location = new System.Drawing.Point(480, 4);
            this.SolveButton.Name = "SolveButton";
            this.SolveButton.Size = new System.Drawing.Size(75, 23);
            this.SolveButton.TabIndex = 0;
            this.SolveButton.Text = "Solve";
            this.SolveButton.UseVisualStyleBackColor = true;
            this.SolveButton.Click += new System.EventHandler(this.SolveButton_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 533);
            this.Controls.Add(this.SolveButton);
            this.Name = "Form2";
            this.Text = "Form2";
            Load += new System.EventHandler(Form2_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form2_Paint);
            this.ResumeLayout(false);
        }
    }
}
