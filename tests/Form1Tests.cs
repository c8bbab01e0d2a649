/*
 * Drives a Windows Forms RAM diagram through its controls, then checks both the control values and
 * the pixels the form paints. Each test builds and shows its own Form1 and acts on it through the
 * spinners, the address box, the buttons or the logo. It then reads control text by name and
 * renders the form to a bitmap. The pixel helpers find the pure red and green decoder lines, the
 * dark cell labels and the green frame around the addressed cell, measuring from the fixed grid
 * centre and cell size.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Two classes that make forms at once crash Mono's Windows Forms.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ram.Tests {

    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts from a freshly shown form in
    /// its initial 16 by 1 state, and Dispose closes that form afterwards.
    /// </summary>
    public class Form1Tests : IDisposable {
        // Form1 centres its grid of 24 px cells on x = 520.
        private const int GridCentreX = 520, CellSize = 24;

        private readonly Form1 form = new Form1();

        public Form1Tests() => form.Show();

        public void Dispose() => form.Dispose();

        /// <summary>
        /// Controls are found by their Name, and the cast throws if the control found has another
        /// type.
        /// </summary>
        private T Get<T>(string name) where T : Control => (T)form.Controls[name];

        private string Text(string name) => form.Controls[name].Text;

        // Raises a control's event the way Windows Forms does, through its protected On<event> method.
        private void Raise(string name, string eventName) =>
            typeof(Control).GetMethod("On" + eventName, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form.Controls[name], new object[] { EventArgs.Empty });

        private void TypeAddress(string text) {
            Get<TextBox>("address").Text = text;
            // Raising Leave after setting Text imitates the user tabbing out of the box, which is
            // the point at which the tests expect the address to be checked and rewritten.
            Raise("address", "Leave");
        }

        // Moves each spinner one step at a time, as its arrows do.
        private void SetSize(int rows, int cols) {
            // Rows are set before columns, and each step lets the form snap, so from 4 rows +1
            // gives 8 and another +1 gives 16. The target must be a size the snapping can land on,
            // or the loop can keep stepping past it.
            foreach (var (name, target) in new[] { ("numericUpDownRow", rows), ("numericUpDownCol", cols) }) {
                var spinner = Get<NumericUpDown>(name);
                while (spinner.Value != target) spinner.Value += spinner.Value < target ? 1 : -1;
            }
        }

        private void AssertSize(int rows, int cols) {
            Assert.Equal(rows, Get<NumericUpDown>("numericUpDownRow").Value);
            Assert.Equal(cols, Get<NumericUpDown>("numericUpDownCol").Value);
            // label3 shows the product, so 4 by 4 gives "RAM de 16 celdas".
            Assert.Equal($"RAM de {rows * cols} celdas", Text("label3"));
        }

        private Bitmap Draw() {
            var bmp = new Bitmap(form.Width, form.Height);
            // The caller owns the returned bitmap and must dispose it.
            form.DrawToBitmap(bmp, new Rectangle(Point.Empty, form.Size));
            return bmp;
        }

        private static bool IsRed(Color c) => c.ToArgb() == Color.Red.ToArgb();

        private static bool IsGreen(Color c) => c.ToArgb() == Color.Green.ToArgb();

        // The cell labels are dark, smoothed text.
        private static bool IsText(Color c) => c.R < 128 && c.G < 128 && c.B < 128;

        // Pixels that match between two x positions, right of the form's controls.
        private static int Count(Bitmap bmp, Func<Color, bool> match, int fromX, int toX) {
            int n = 0;
            // x starts at 300 at the least, so the controls on the left never count, and it stops
            // at the bitmap edge, so bmp.Width or a larger bound is harmless.
            for (int x = Math.Max(fromX, 300); x < Math.Min(toX, bmp.Width); x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (match(bmp.GetPixel(x, y))) n++;
            return n;
        }

        // Lines of text between two x positions: bands of rows that hold dark pixels.
        private static int TextLines(Bitmap bmp, int fromX, int toX) {
            int lines = 0;
            bool inLine = false;
            for (int y = 0; y < bmp.Height; y++) {
                // Unlike Count, this scan is not clamped, so fromX to toX-1 must lie inside the
                // bitmap. A band of dark rows counts once, at its first row, so 16 stacked labels
                // give 16.
                bool dark = Enumerable.Range(fromX, toX - fromX).Any(x => IsText(bmp.GetPixel(x, y)));
                if (dark && !inLine) lines++;
                inLine = dark;
            }
            return lines;
        }

        /// <summary>
        /// The integer arithmetic is (cols*24)/2, so 1 column gives 508 and 4 columns give 472.
        /// </summary>
        private static int GridLeft(int cols) => GridCentreX - cols * CellSize / 2;

        // The column frame is the green line that runs down the grid, the row frame the one that runs across it.
        private static (int row, int col) FramedCell(Bitmap bmp, int cols) {
            int left = GridLeft(cols), width = cols * CellSize;
            bool green(int x, int y) => IsGreen(bmp.GetPixel(x, y));
            // The column frame is the first grid x whose pixel column holds more than 48 green
            // pixels. First throws if no column qualifies.
            int frameX = Enumerable.Range(left, width).First(x => Enumerable.Range(0, bmp.Height).Count(y => green(x, y)) > 2 * CellSize);
            int top = Enumerable.Range(0, bmp.Height).First(y => green(frameX, y));
            // The row frame is the first row, from the frame's top down, in which every pixel
            // across the grid is green.
            int rowY = Enumerable.Range(top, bmp.Height - top).First(y => Enumerable.Range(left, width).All(x => green(x, y)));
            return ((rowY - top) / CellSize, (frameX - left) / CellSize);
        }

        [Fact]
        public void StartsAsSixteenRowsByOneColumnWithTheRowDecoderDrawn() {
            // A 16 by 1 RAM needs 4 address bits, and all of them are row bits.
            AssertSize(16, 1);
            Assert.Equal("0000", Text("address"));
            Assert.Equal("0000", Text("rowBits"));
            Assert.Equal("0x00", Text("hexa"));
            using (var bmp = Draw()) {
                Assert.True(Count(bmp, IsRed, 0, GridLeft(1)) > 1000);
                Assert.True(Count(bmp, IsGreen, 0, GridLeft(1)) > 1000);
                // One column has no column decoder, so the grid and everything to its right hold
                // no red.
                Assert.Equal(0, Count(bmp, IsRed, GridLeft(1), bmp.Width));
                // There is one label for each of the 16 cells down the single column.
                Assert.Equal(16, TextLines(bmp, GridLeft(1), GridLeft(1) + CellSize));
            }
        }

        [Fact]
        public void RowSpinnerStepsSnapToPowersOfTwoAndResetTheAddress() {
            TypeAddress("1010");
            // 15 is one step down from 16 and snaps to 8, which cuts the address to 3 bits and
            // clears it. 9 is one step up from 8 and snaps back to 16.
            Get<NumericUpDown>("numericUpDownRow").Value = 15;
            AssertSize(8, 1);
            Assert.Equal("000", Text("address"));
            Get<NumericUpDown>("numericUpDownRow").Value = 9;
            AssertSize(16, 1);
            Assert.Equal("0000", Text("address"));
        }

        [Fact]
        public void ColumnSpinnerStepsUpAndDrawsTheColumnDecoderUnderTheGrid() {
            Get<NumericUpDown>("numericUpDownCol").Value = 2;
            AssertSize(16, 2);
            Get<NumericUpDown>("numericUpDownCol").Value = 3;
            // 3 is one step up from 2 and snaps to 4, and 16 rows by 4 columns need 4 + 2 = 6
            // address bits.
            AssertSize(16, 4);
            Assert.Equal("000000", Text("address"));
            using (var bmp = Draw())
                Assert.True(Count(bmp, IsRed, GridLeft(4), bmp.Width) > 100);
        }

        [Fact]
        public void SquareSplitHalvesTheBits() {
            // 16 by 1 has 4 bits, split 2 and 2 into 4 by 4. 16 by 2 has 5 bits, and the rows get
            // the smaller half, 2, which gives 4 by 8.
            Get<Button>("botonCuadrar").PerformClick();
            AssertSize(4, 4);
            SetSize(16, 2);
            Get<Button>("botonCuadrar").PerformClick();
            AssertSize(4, 8);
        }

        [Fact]
        public void RowsOnlyHidesTheColumnControlsAndReturnsToSixteenByOne() {
            string[] columnControls = { "numericUpDownCol", "numColLabel", "botonCuadrar", "rowBits", "colBits", "rowBitsLabel", "colBitsLabel" };
            // Squaring first shows that rows-only mode returns to 16 by 1 even from another size.
            Get<Button>("botonCuadrar").PerformClick();
            Get<CheckBox>("checkBox1").Checked = true;
            AssertSize(16, 1);
            Assert.All(columnControls, name => Assert.False(form.Controls[name].Visible));
            Assert.Equal("Número de celdas", Text("numRowLabel"));
            Get<CheckBox>("checkBox1").Checked = false;
            Assert.All(columnControls, name => Assert.True(form.Controls[name].Visible));
            Assert.Equal("Número de filas", Text("numRowLabel"));
        }

        [Fact]
        public void AddressSplitsIntoRowAndColumnAndFramesTheCell() {
            Get<Button>("botonCuadrar").PerformClick();
            // The first two bits pick the row and the last two the column, so 1011 is row 2,
            // column 3, and 11 shows as 0x0b.
            TypeAddress("1011");
            Assert.Equal("10", Text("rowBits"));
            Assert.Equal("11", Text("colBits"));
            Assert.Equal("0x0b", Text("hexa"));
            using (var bmp = Draw())
                Assert.Equal((2, 3), FramedCell(bmp, 4));
        }

        [Fact]
        public void RandomAddressFitsTheBitsAndAgreesEverywhere() {
            Get<Button>("botonCuadrar").PerformClick();
            // Whatever button1 picks must fill exactly 4 bits, split between row and column bits
            // and shown as two lowercase hex digits.
            Get<Button>("button1").PerformClick();
            var address = Text("address");
            Assert.Matches("^[01]{4}$", address);
            Assert.Equal(address, Text("rowBits") + Text("colBits"));
            Assert.Equal($"0x{Convert.ToInt32(address, 2):x2}", Text("hexa"));
        }

        [Fact]
        public void DoubleClickOnTheLogoTogglesTheDecoders() {
            Raise("logoTorrelin", "DoubleClick");
            using (var bmp = Draw()) {
                Assert.Equal(0, Count(bmp, IsRed, 0, bmp.Width));
                Assert.True(Count(bmp, IsGreen, 0, bmp.Width) < 100);
            }
            Raise("logoTorrelin", "DoubleClick");
            using (var bmp = Draw())
                Assert.True(Count(bmp, IsRed, 0, bmp.Width) > 1000);
        }

        [Fact]
        public void BothSpinnersSnapThroughEveryPowerOfTwo() {
            var rows = Get<NumericUpDown>("numericUpDownRow");
            var cols = Get<NumericUpDown>("numericUpDownCol");
            // The rows spinner goes from 16 down to 1 and back, then the columns spinner from 1 up
            // to 16 and back. Each single step must land on the next power of two.
            foreach (var (spinner, step, sizes) in new[] {
                (rows, -1, new[] { 8, 4, 2, 1 }), (rows, 1, new[] { 2, 4, 8, 16 }),
                (cols, 1, new[] { 2, 4, 8, 16 }), (cols, -1, new[] { 8, 4, 2, 1 }) }) {
                foreach (var expected in sizes) {
                    spinner.Value += step;
                    Assert.Equal(expected, spinner.Value);
                    Assert.Equal($"RAM de {rows.Value * cols.Value} celdas", Text("label3"));
                }
            }
        }

        [Theory]
        [InlineData("1x01", "0000", "0x00")]
        [InlineData("11", "0011", "0x03")]
        [InlineData("110110", "0110", "0x06")]
        public void AddressIsResetPaddedOrCutToTheBits(string typed, string address, string hexa) {
            // With one column, rowBits repeats the whole address. Non-binary input resets to
            // zeros, short input is padded on the left, and long input keeps its last four bits.
            TypeAddress(typed);
            Assert.Equal(address, Text("address"));
            Assert.Equal(address, Text("rowBits"));
            Assert.Equal(hexa, Text("hexa"));
        }

        [Fact]
        public void SquareSplitDoesNothingWhenTheBitsDifferByAtMostOne() {
            // 3 row bits and 2 column bits are as even as 5 bits allow, so the size stays as it
            // is.
            SetSize(8, 4);
            Get<Button>("botonCuadrar").PerformClick();
            AssertSize(8, 4);
        }
    }
}
