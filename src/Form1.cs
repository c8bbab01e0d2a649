/*
 * Draws a grid of numbered memory cells laid out as a power of two of rows by a power of two of
 * columns, and marks the cell picked by a binary address. Changing the spinners or the rows-only
 * checkbox changes the layout and resets the address to zeros. The address box and the random
 * button change only the address. Each handler updates the shared fields (bit counts, sizes,
 * address) and calls redibuja, which refreshes the labels and invalidates the form. OnPaint then
 * redraws the grid and its row and column frames, plus the decoder lines when vermux is set.
 * suppressEvent stops the spinner handler while code writes spinner values itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace ram {

    public partial class Form1 : Form {
        private const decimal MAX_REGISTERS = 16;
        /// <summary>
        /// Cell labels are printed modulo 256 so they always fit in two hex digits.
        /// </summary>
        private const int ADDRESS_WRAP = 256;

        public Form1() {
            DoubleBuffered = true;
            InitializeComponent();
            colBits.Text = "";
            // refY is the vertical centre of the grid and needs ClientSize, so it is set after
            // InitializeComponent; with a height of 461 it is 204.
            refY = (ClientSize.Height / 2) - 26;
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e) {
            // sube and baja step to the next or previous power of two, e.g. baja(16) is 8 and
            // sube(4) is 8.
            decimal sube(decimal n) => n == 8 ? 16 : n == 4 ? 8 : n == 2 ? 4 : 2;

            decimal baja(decimal n) => n == 16 ? 8 : n == 8 ? 4 : n == 4 ? 2 : 1;

            if (suppressEvent) return;

            var numericUpDown = (NumericUpDown)sender;

            if (numericUpDown == numericUpDownRow) {
                // The direction comes from comparing the old stored size with the new spinner
                // value. Writing Value here fires this handler again; nRow is not yet written then,
                // so that nested call steps from the same old size and gets the same result.
                nRow = numericUpDown.Value = nRow > numericUpDown.Value ? baja(nRow) : sube(nRow);
                // For a power of two the base-2 logarithm is the bit count, e.g. 8 gives 3.
                nBitsRow = (int)(Math.Log((double)nRow, 2));
            }

            if (numericUpDown == numericUpDownCol) {
                nCol = numericUpDown.Value = nCol > numericUpDown.Value ? baja(nCol) : sube(nCol);
                nBitsCol = (int)(Math.Log((double)nCol, 2));
            }

            nBits = nBitsRow + nBitsCol;

            // The old bit string no longer matches the new width, so the address restarts at all
            // zeros.
            address.Text = new string('0', nBits);
            direccion = 0;
            redibuja();
        }

        private void redibuja() {
            // The row bits are the leftmost nBitsRow characters and the column bits are the rest,
            // so address.Text must be exactly nBits long; e.g. "1011" with two row bits splits
            // into "10" and "11".
            rowBits.Text = address.Text.Substring(0, nBitsRow);
            colBits.Text = address.Text.Substring(nBitsRow);
            hexa.Text = $"0x{Convert.ToString(direccion, 16).PadLeft(2, '0')}";
            label3.Text = $"RAM de {nRow * nCol} celdas";
            Invalidate();
        }

        /// <summary>
        /// Draws the row decoder as one column of segments per row bit, placed left of the grid. At
        /// level nivel there are 2^(nivel+1) segments, each spanning 2^(nBitsRow-nivel-1) rows. A
        /// segment is green, with its last bit written on it, when its index in binary equals the
        /// first nivel+1 row bits; otherwise it is red. E.g. with rowBits "10", level 0 greens
        /// segment 1 and level 1 greens segment 2.
        /// </summary>
        private void muxRows(Graphics g) {
            void muxRow(int nivel) {
                void muxRowLine(int orden, bool esVerde) {
                    int x, y;
                    x = startX - 16 * nBitsRow + 16 * nivel;
                    var factAlto = (int)(espacioY * Math.Pow(2, nBitsRow - nivel - 1));
                    y = startY + orden * factAlto;
                    g.DrawLine(esVerde ? verde : rojo, new Point(x, y + 2), new Point(x, y + factAlto - 2));
                    if (esVerde)
                        g.DrawString(orden % 2 == 1 ? "1" : "0", minifont, brushBits, x - 6, y + factAlto / 2 - 8);
                }

                int nRowLines = (int)Math.Pow(2, (nivel + 1));
                for (int orden = 0; orden < nRowLines; orden++) {
                    bool esVerde = false;
                    for (int poso = 0; poso <= nivel; poso++) {
                        var bits = Convert.ToString(orden, 2).PadLeft(nivel + 1, '0');
                        if (rowBits.Text.Substring(0, nivel + 1) == bits) { esVerde = true; break; }
                    }
                    muxRowLine(orden, esVerde);
                }
            }

            // cálculo y trazado de líneas del mux de direcciones de filas
            for (int nivel = 0; nivel < nBitsRow; nivel++) muxRow(nivel);
        }

        private void muxCols(Graphics g) {
            void muxCol(int nivel) {
                void muxColLine(int orden, bool esVerde) {
                    int x, y;
                    // The column decoder sits under the grid, whose bottom is refY plus half the
                    // grid height, and each level is 16 pixels lower.
                    y = ((int)(refY + nRow * espacioY / 2) + 16 * nivel);
                    var factAncho = (int)(espacioX * Math.Pow(2, nBitsCol - nivel - 1));
                    x = startX + orden * factAncho;
                    g.DrawLine(esVerde ? verde : rojo, new Point(x + 2, y), new Point(x + factAncho - 2, y));
                    if (esVerde)
                        g.DrawString(orden % 2 == 1 ? "1" : "0", minifont, brushBits, x + factAncho / 2 - 5, y - 8);
                }

                int nColLines = (int)Math.Pow(2, (nivel + 1));
                for (int orden = 0; orden < nColLines; orden++) {
                    bool esVerde = false;
                    for (int poso = 0; poso <= nivel; poso++) {
                        var bits = Convert.ToString(orden, 2).PadLeft(nivel + 1, '0');
                        if (colBits.Text.Substring(0, nivel + 1) == bits) { esVerde = true; break; }
                    }
                    muxColLine(orden, esVerde);
                }
            }

            // cálculo y trazado de líneas del mux de direcciones de columnas
            for (int nivel = 0; nivel < nBitsCol; nivel++) muxCol(nivel);
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            // Centres the grid on (refX, refY); e.g. 16 rows of 24 pixels give startY = 204 - 192
            // = 12.
            startY = refY - (int)(nRow * espacioY) / 2;
            startX = refX - (int)(nCol * espacioX) / 2;
            if (nRow <= 0 || nCol <= 0) return; //evita el |dividir por cero| - |Division by zero|

            // The column frame is drawn only with more than one column, since colBits is empty
            // when nBitsCol is 0.
            if (nCol > 1)
                e.Graphics.DrawRectangle(marco, startX + Convert.ToInt32(colBits.Text, 2) * espacioX, startY + 1, espacioX, (float)(nRow * espacioY) - 8);

            for (int j = 0; j < nRow; j++) {
                int y = startY + j * espacioY;
                if (nRow > 1 && j == Convert.ToInt32(rowBits.Text, 2))
                    e.Graphics.DrawRectangle(marco, startX, y + 1, (float)(espacioX * nCol), espacioY - 8);
                for (int i = 0; i < nCol; i++) {
                    // Cells are numbered row by row, so the row bits followed by the column bits
                    // equal the label; e.g. in a 4x4 grid, row 2 column 3 is cell 11, shown as 0B.
                    var hex = ((j * (int)nCol + i) % ADDRESS_WRAP).ToString("X2");
                    {// ‹{ ... }› para la siguiente prueba
                        int x = startX + i * espacioX;
                        // Cells whose corner falls outside the client area are skipped.
                        if (x >= 0 && y >= 0 && x <= ClientSize.Width && y <= ClientSize.Height) // optimización del trazado cuando la malla comienza a salirse de la pantalla 
                            e.Graphics.DrawString(hex, font, brush, x, y);
                    }
                }
            }
            if (vermux) muxRows(e.Graphics);
            if (vermux) muxCols(e.Graphics);
        }

        /// <summary>
        /// Restores the default 16 rows by 1 column. suppressEvent keeps the spinner writes from
        /// running the stepping logic.
        /// </summary>
        private void reajustar() {
            suppressEvent = true;
            // 1 columna por omisión, 2^4=16 celdas por omisión
            numericUpDownCol.Value = 1;
            numericUpDownRow.Value = MAX_REGISTERS;
            nBits = 4;
            nBitsRow = 4;
            nBitsCol = 0;
            nRow = MAX_REGISTERS;
            nCol = 1;
            address.Text = new string('0', nBits);
            direccion = 0;
            redibuja();
            suppressEvent = false;
        }

        private void simplificar() {
            // Rows-only mode hides every column control.
            colBits.Visible = !simple;
            rowBits.Visible = !simple;
            colBitsLabel.Visible = !simple;
            rowBitsLabel.Visible = !simple;
            botonCuadrar.Visible = !simple;
            numColLabel.Visible = !simple;
            numericUpDownCol.Visible = !simple;
            numRowLabel.Text = simple ? "Número de celdas" : "Número de filas";
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e) {
            simple = checkBox1.Checked;
            // reajustar runs first, so the column spinner is already back at 1 before it is
            // hidden.
            reajustar();
            simplificar();
        }

        /// <summary>
        /// Runs when the box loses focus. A text made only of 0 and 1 is left-padded to nBits and
        /// cut to its last nBits characters; any other text becomes zeros. E.g. with 4 bits, "101"
        /// becomes "0101" (5) and "110011" becomes "0011" (3).
        /// </summary>
        private void address_TextChanged(object sender, EventArgs e) {
            var tb = (TextBox)sender;
            var x = tb.Text;
            if (x.All(c => c == '0' || c == '1')) {
                tb.Text = x.PadLeft(nBits, '0');
            }
            else {
                tb.Text = new string('0', nBits);
            }
            if (tb.Text.Length > nBits) tb.Text = tb.Text.Substring(tb.Text.Length - nBits, nBits);
            tb.SelectionStart = tb.Text.Length;
            direccion = tb.Text.Length > 0 ? Convert.ToInt32(tb.Text, 2) : 0;
            redibuja();
        }

        private void botonCuadrar_Click(object sender, EventArgs e) {
            // Splits the bits evenly, with the rows getting the smaller half; e.g. 5 bits at 32x1
            // become 4 rows by 8 columns. The address is kept, so the same bits are shared out
            // again.
            if (nBits < 2 || Math.Abs(nBitsRow - nBitsCol) < 2) return; // ya es cuadrado o no cuadrable - is already square or unsquareable
            nBitsRow = nBits / 2;
            nBitsCol = nBits - nBitsRow;
            nRow = (decimal)Math.Pow(2, nBitsRow);
            nCol = (decimal)Math.Pow(2, nBitsCol);
            suppressEvent = true;
            numericUpDownCol.Value = nCol;
            numericUpDownRow.Value = nRow;
            redibuja();
            suppressEvent = false;
        }

        private void button1_Click(object sender, EventArgs e) {
            // Picks an address from 0 to 2^nBits - 1 and writes it zero-padded to the full width.
            direccion = rnd.Next((int)Math.Pow(2, nBits));
            address.Text = Convert.ToString(direccion, 2).PadLeft(nBits, '0');
            redibuja();
        }

        private void logoTorrelin_DoubleClick(object sender, EventArgs e) {
            // Double-clicking the logo shows or hides the decoder lines.
            vermux = !vermux;
            redibuja();
        }
    }
}
