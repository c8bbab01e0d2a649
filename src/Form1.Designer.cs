using System;
using System.Drawing;
using System.Windows.Forms;

namespace ram {

    partial class Form1 {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            numericUpDownRow = new NumericUpDown();
            numericUpDownCol = new NumericUpDown();
            numRowLabel = new Label();
            numColLabel = new Label();
            label3 = new Label();
            botonCuadrar = new Button();
            address = new TextBox();
            label4 = new Label();
            rowBits = new Label();
            colBits = new Label();
            rowBitsLabel = new Label();
            colBitsLabel = new Label();
            checkBox1 = new CheckBox();
            button1 = new Button();
            hexa = new Label();
            pictureBox3 = new PictureBox();
            logoTorrelin = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)numericUpDownRow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownCol).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)logoTorrelin).BeginInit();
            SuspendLayout();
            // 
            // numericUpDownRow
            // 
            numericUpDownRow.Location = new Point(23, 54);
            numericUpDownRow.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            numericUpDownRow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownRow.Name = "numericUpDownRow";
            numericUpDownRow.Size = new Size(48, 20);
            numericUpDownRow.TabIndex = 0;
            numericUpDownRow.Value = new decimal(new int[] { 16, 0, 0, 0 });
            numericUpDownRow.ValueChanged += numericUpDown_ValueChanged;
            // 
            // numericUpDownCol
            // 
            numericUpDownCol.Location = new Point(23, 80);
            numericUpDownCol.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            numericUpDownCol.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownCol.Name = "numericUpDownCol";
            numericUpDownCol.Size = new Size(48, 20);
            numericUpDownCol.TabIndex = 1;
            numericUpDownCol.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownCol.ValueChanged += numericUpDown_ValueChanged;
            // 
            // numRowLabel
            // 
            numRowLabel.AutoSize = true;
            numRowLabel.Location = new Point(77, 56);
            numRowLabel.Name = "numRowLabel";
            numRowLabel.Size = new Size(80, 13);
            numRowLabel.TabIndex = 2;
            numRowLabel.Text = "Número de filas";
            // 
            // numColLabel
            // 
            numColLabel.AutoSize = true;
            numColLabel.Location = new Point(77, 82);
            numColLabel.Name = "numColLabel";
            numColLabel.Size = new Size(107, 13);
            numColLabel.TabIndex = 3;
            numColLabel.Text = "Número de columnas";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.Green;
            label3.Location = new Point(20, 18);
            label3.Name = "label3";
            label3.Size = new Size(164, 24);
            label3.TabIndex = 4;
            label3.Text = "RAM de 16 celdas";
            // 
            // botonCuadrar
            // 
            botonCuadrar.Location = new Point(23, 109);
            botonCuadrar.Name = "botonCuadrar";
            botonCuadrar.Size = new Size(134, 23);
            botonCuadrar.TabIndex = 5;
            botonCuadrar.Text = "Distribución cuadrada";
            botonCuadrar.UseVisualStyleBackColor = true;
            botonCuadrar.Click += botonCuadrar_Click;
            // 
            // address
            // 
            address.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            address.Location = new Point(25, 196);
            address.Name = "address";
            address.Size = new Size(135, 31);
            address.TabIndex = 6;
            address.Text = "0000";
            address.TextAlign = HorizontalAlignment.Center;
            address.Leave += address_TextChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.ForeColor = Color.Black;
            label4.Location = new Point(21, 177);
            label4.Name = "label4";
            label4.Size = new Size(139, 16);
            label4.TabIndex = 7;
            label4.Text = "Dirección de memoria";
            // 
            // rowBits
            // 
            rowBits.AutoSize = true;
            rowBits.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rowBits.ForeColor = Color.Green;
            rowBits.Location = new Point(40, 230);
            rowBits.Name = "rowBits";
            rowBits.Size = new Size(50, 24);
            rowBits.TabIndex = 8;
            rowBits.Text = "0000";
            rowBits.TextAlign = ContentAlignment.MiddleRight;
            // 
            // colBits
            // 
            colBits.AutoSize = true;
            colBits.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            colBits.ForeColor = Color.Green;
            colBits.Location = new Point(96, 230);
            colBits.Name = "colBits";
            colBits.Size = new Size(50, 24);
            colBits.TabIndex = 9;
            colBits.Text = "0000";
            colBits.TextAlign = ContentAlignment.MiddleRight;
            // 
            // rowBitsLabel
            // 
            rowBitsLabel.AutoSize = true;
            rowBitsLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rowBitsLabel.ForeColor = Color.Black;
            rowBitsLabel.Location = new Point(26, 254);
            rowBitsLabel.Name = "rowBitsLabel";
            rowBitsLabel.Size = new Size(64, 32);
            rowBitsLabel.TabIndex = 10;
            rowBitsLabel.Text = "Dirección\r\nde fila";
            rowBitsLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // colBitsLabel
            // 
            colBitsLabel.AutoSize = true;
            colBitsLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            colBitsLabel.ForeColor = Color.Black;
            colBitsLabel.Location = new Point(96, 254);
            colBitsLabel.Name = "colBitsLabel";
            colBitsLabel.Size = new Size(77, 32);
            colBitsLabel.TabIndex = 11;
            colBitsLabel.Text = "Dirección\r\nde columna";
            colBitsLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(24, 138);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(68, 17);
            checkBox1.TabIndex = 12;
            checkBox1.Text = "Solo filas";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            // 
            // button1
            // 
            button1.Font = new Font("Courier New", 7.25F);
            button1.Location = new Point(163, 196);
            button1.Margin = new Padding(0);
            button1.Name = "button1";
            button1.Size = new Size(34, 18);
            button1.TabIndex = 13;
            button1.Text = "rnd";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // hexa
            // 
            hexa.AutoSize = true;
            hexa.Font = new Font("Courier New", 8.25F);
            hexa.Location = new Point(163, 213);
            hexa.Name = "hexa";
            hexa.Size = new Size(35, 14);
            hexa.TabIndex = 14;
            hexa.Text = "0x00";
            // 
            // pictureBox3
            // 
            pictureBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pictureBox3.ErrorImage = null;
            pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
            pictureBox3.Location = new Point(44, 297);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(79, 73);
            pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox3.TabIndex = 16;
            pictureBox3.TabStop = false;
            // 
            // logoTorrelin
            // 
            logoTorrelin.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            logoTorrelin.Image = (Image)resources.GetObject("logoTorrelin.Image");
            logoTorrelin.Location = new Point(23, 376);
            logoTorrelin.Name = "logoTorrelin";
            logoTorrelin.Size = new Size(123, 84);
            logoTorrelin.SizeMode = PictureBoxSizeMode.StretchImage;
            logoTorrelin.TabIndex = 15;
            logoTorrelin.TabStop = false;
            logoTorrelin.DoubleClick += logoTorrelin_DoubleClick;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 461);
            Controls.Add(pictureBox3);
            Controls.Add(logoTorrelin);
            Controls.Add(hexa);
            Controls.Add(button1);
            Controls.Add(checkBox1);
            Controls.Add(colBitsLabel);
            Controls.Add(rowBitsLabel);
            Controls.Add(colBits);
            Controls.Add(rowBits);
            Controls.Add(label4);
            Controls.Add(address);
            Controls.Add(botonCuadrar);
            Controls.Add(label3);
            Controls.Add(numColLabel);
            Controls.Add(numRowLabel);
            Controls.Add(numericUpDownCol);
            Controls.Add(numericUpDownRow);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Form1";
            Text = "RAM - Memoria de Acceso Aleatorio - 2025 - MELVAVEX";
            ((System.ComponentModel.ISupportInitialize)numericUpDownRow).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownCol).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)logoTorrelin).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private NumericUpDown numericUpDownRow;
        private NumericUpDown numericUpDownCol;
        private Label numRowLabel;
        private Label numColLabel;
        private Label label3;
        private Button botonCuadrar;
        private TextBox address;
        private Label label4;
        private Label rowBits;
        private Label colBits;
        private Label rowBitsLabel;
        private Label colBitsLabel;
        private CheckBox checkBox1;
        private Button button1;
        private Label hexa;
        private PictureBox pictureBox3;
        private PictureBox logoTorrelin;

        private Font font = new Font(FontFamily.GenericMonospace, 12);
        private Font minifont = new Font(FontFamily.GenericMonospace, 9);
        private SolidBrush brush = new SolidBrush(Color.Black);
        private int espacioX = 24, espacioY = 24, refX = 520;
        private int nBitsRow = 4, nBitsCol = 0, nBits = 4, direccion = 0;
        private int startX, startY, refY; //redibujado
        private decimal nCol = 1, nRow = MAX_REGISTERS;
        private bool suppressEvent = false, simple = false;
        private Pen verde = new Pen(Color.Green, 10);
        private Pen rojo = new Pen(Color.Red, 10);
        private Pen marco = new Pen(Color.Green, 1);
        private SolidBrush brushBits = new SolidBrush(Color.White);
        private Random rnd = new Random();
        private bool vermux = true;
    }
}
