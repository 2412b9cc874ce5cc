namespace DrukarkaTermiczna_1
{
    partial class Pomoc_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pomoc_richTextBox = new System.Windows.Forms.RichTextBox();
            this.zamknij_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pomoc_richTextBox
            // 
            this.pomoc_richTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pomoc_richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pomoc_richTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pomoc_richTextBox.Location = new System.Drawing.Point(14, 12);
            this.pomoc_richTextBox.Name = "pomoc_richTextBox";
            this.pomoc_richTextBox.ReadOnly = true;
            this.pomoc_richTextBox.Size = new System.Drawing.Size(264, 327);
            this.pomoc_richTextBox.TabIndex = 13;
            this.pomoc_richTextBox.Text = "Port COM - port szeregowy, do którego podłączony jest bufor drukowania.\n\n" +
    "Terminal - model terminala wagowego podłączonego do bufora.\n\n" +
    "Nagłówek - tekst drukowany przed każdym kwitem ważenia. Wiersze dłuższe niż 32 zn" +
    "aki są dzielone, a polskie litery zamieniane na łacińskie.\n\n" +
    "Data, Czas, Ustaw - ustawia zegar bufora na wybraną datę i godzinę.\n\n" +
    "Ustaw czas komputera - ustawia zegar bufora na bieżący czas komputera.\n\n" +
    "Stopka - tekst drukowany po każdym kwicie ważenia.\n\n" +
    "Wyślij - wysyła do bufora nagłówek, stopkę i numer terminala.\n\n" +
    "Pobierz - odczytuje z bufora nagłówek, stopkę i terminal.\n\n" +
    "Podgląd - pokazuje wygląd wydruku.\n\n" +
    "Kliknięcie logo otwiera tę pomoc.";
            // 
            // zamknij_button
            // 
            this.zamknij_button.Location = new System.Drawing.Point(14, 348);
            this.zamknij_button.Name = "zamknij_button";
            this.zamknij_button.Size = new System.Drawing.Size(264, 23);
            this.zamknij_button.TabIndex = 14;
            this.zamknij_button.Text = "Zamknij";
            this.zamknij_button.UseVisualStyleBackColor = true;
            this.zamknij_button.Click += new System.EventHandler(this.zamknij_button_Click);
            // 
            // Pomoc_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 379);
            this.Controls.Add(this.zamknij_button);
            this.Controls.Add(this.pomoc_richTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Pomoc_Form";
            this.Text = "Pomoc...";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox pomoc_richTextBox;
        private System.Windows.Forms.Button zamknij_button;
    }
}
