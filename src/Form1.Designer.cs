namespace DrukarkaTermiczna_1
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label1 = new System.Windows.Forms.Label();
            this.portCom_comboBox = new System.Windows.Forms.ComboBox();
            this.wyslij_button = new System.Windows.Forms.Button();
            this.data_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.czas_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.ustawCzas_button = new System.Windows.Forms.Button();
            this.ustawCzasKomputera_button = new System.Windows.Forms.Button();
            this.podglad_button = new System.Windows.Forms.Button();
            this.pobierz_button = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.terminal_comboBox = new System.Windows.Forms.ComboBox();
            this.logo_pictureBox = new System.Windows.Forms.PictureBox();
            this.naglowek_textBox = new System.Windows.Forms.TextBox();
            this.stopka_textBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.logo_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Port COM";
            // 
            // portCom_comboBox
            // 
            this.portCom_comboBox.FormattingEnabled = true;
            this.portCom_comboBox.Location = new System.Drawing.Point(80, 6);
            this.portCom_comboBox.Name = "portCom_comboBox";
            this.portCom_comboBox.Size = new System.Drawing.Size(91, 21);
            this.portCom_comboBox.TabIndex = 1;
            this.portCom_comboBox.SelectedIndexChanged += new System.EventHandler(this.portCom_comboBox_SelectedIndexChanged);
            // 
            // wyslij_button
            // 
            this.wyslij_button.Location = new System.Drawing.Point(12, 456);
            this.wyslij_button.Name = "wyslij_button";
            this.wyslij_button.Size = new System.Drawing.Size(75, 23);
            this.wyslij_button.TabIndex = 3;
            this.wyslij_button.Text = "Wyślij";
            this.wyslij_button.UseVisualStyleBackColor = true;
            this.wyslij_button.Click += new System.EventHandler(this.wyslij_button_Click);
            // 
            // data_dateTimePicker
            // 
            this.data_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.data_dateTimePicker.Location = new System.Drawing.Point(12, 239);
            this.data_dateTimePicker.Name = "data_dateTimePicker";
            this.data_dateTimePicker.Size = new System.Drawing.Size(82, 20);
            this.data_dateTimePicker.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 223);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Data";
            // 
            // czas_dateTimePicker
            // 
            this.czas_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.czas_dateTimePicker.Location = new System.Drawing.Point(100, 239);
            this.czas_dateTimePicker.Name = "czas_dateTimePicker";
            this.czas_dateTimePicker.ShowUpDown = true;
            this.czas_dateTimePicker.Size = new System.Drawing.Size(71, 20);
            this.czas_dateTimePicker.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(97, 223);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Czas";
            // 
            // ustawCzas_button
            // 
            this.ustawCzas_button.Location = new System.Drawing.Point(185, 236);
            this.ustawCzas_button.Name = "ustawCzas_button";
            this.ustawCzas_button.Size = new System.Drawing.Size(98, 23);
            this.ustawCzas_button.TabIndex = 8;
            this.ustawCzas_button.Text = "Ustaw";
            this.ustawCzas_button.UseVisualStyleBackColor = true;
            this.ustawCzas_button.Click += new System.EventHandler(this.ustawCzas_button_Click);
            // 
            // ustawCzasKomputera_button
            // 
            this.ustawCzasKomputera_button.Location = new System.Drawing.Point(12, 265);
            this.ustawCzasKomputera_button.Name = "ustawCzasKomputera_button";
            this.ustawCzasKomputera_button.Size = new System.Drawing.Size(271, 23);
            this.ustawCzasKomputera_button.TabIndex = 9;
            this.ustawCzasKomputera_button.Text = "Ustaw czas komputera";
            this.ustawCzasKomputera_button.UseVisualStyleBackColor = true;
            this.ustawCzasKomputera_button.Click += new System.EventHandler(this.ustawCzasKomputera_button_Click);
            // 
            // podglad_button
            // 
            this.podglad_button.Location = new System.Drawing.Point(208, 456);
            this.podglad_button.Name = "podglad_button";
            this.podglad_button.Size = new System.Drawing.Size(75, 23);
            this.podglad_button.TabIndex = 11;
            this.podglad_button.Text = "Podgląd";
            this.podglad_button.UseVisualStyleBackColor = true;
            this.podglad_button.Click += new System.EventHandler(this.podglad_button_Click);
            // 
            // pobierz_button
            // 
            this.pobierz_button.Location = new System.Drawing.Point(96, 456);
            this.pobierz_button.Name = "pobierz_button";
            this.pobierz_button.Size = new System.Drawing.Size(75, 23);
            this.pobierz_button.TabIndex = 13;
            this.pobierz_button.Text = "Pobierz";
            this.pobierz_button.UseVisualStyleBackColor = true;
            this.pobierz_button.Click += new System.EventHandler(this.pobierz_button_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Nagłówek";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 305);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Stopka";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Terminal";
            // 
            // terminal_comboBox
            // 
            this.terminal_comboBox.FormattingEnabled = true;
            this.terminal_comboBox.Items.AddRange(new object[] {
            "Rhewa 82",
            "Rhewa 83",
            "Ind310",
            "Toledo",
            "Spider",
            "Pivotex",
            "Soehnle",
            "Rinstrum",
            "Hottinger 2110",
            "Fawag P1",
            "Fawag P2",
            "Fawag P3",
            "Sensocar",
            "Ohaus",
            "Axis",
            "Precia Molen",
            "Smart"});
            this.terminal_comboBox.Location = new System.Drawing.Point(80, 33);
            this.terminal_comboBox.Name = "terminal_comboBox";
            this.terminal_comboBox.Size = new System.Drawing.Size(91, 21);
            this.terminal_comboBox.TabIndex = 17;
            this.terminal_comboBox.Text = "Rhewa";
            this.terminal_comboBox.SelectedIndexChanged += new System.EventHandler(this.terminal_comboBox_SelectedIndexChanged);
            // 
            // logo_pictureBox
            // 
            this.logo_pictureBox.InitialImage = ((System.Drawing.Image)(resources.GetObject("logo_pictureBox.InitialImage")));
            this.logo_pictureBox.Location = new System.Drawing.Point(208, 6);
            this.logo_pictureBox.Name = "logo_pictureBox";
            this.logo_pictureBox.Size = new System.Drawing.Size(75, 75);
            this.logo_pictureBox.TabIndex = 18;
            this.logo_pictureBox.TabStop = false;
            this.logo_pictureBox.Click += new System.EventHandler(this.logo_pictureBox_Click);
            // 
            // naglowek_textBox
            // 
            this.naglowek_textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.naglowek_textBox.Font = new System.Drawing.Font("Arial", 11F);
            this.naglowek_textBox.Location = new System.Drawing.Point(12, 98);
            this.naglowek_textBox.MaxLength = 1000;
            this.naglowek_textBox.Multiline = true;
            this.naglowek_textBox.Name = "naglowek_textBox";
            this.naglowek_textBox.Size = new System.Drawing.Size(271, 125);
            this.naglowek_textBox.TabIndex = 19;
            // 
            // stopka_textBox
            // 
            this.stopka_textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stopka_textBox.Font = new System.Drawing.Font("Arial", 9.5F);
            this.stopka_textBox.Location = new System.Drawing.Point(12, 325);
            this.stopka_textBox.MaxLength = 1000;
            this.stopka_textBox.Multiline = true;
            this.stopka_textBox.Name = "stopka_textBox";
            this.stopka_textBox.Size = new System.Drawing.Size(271, 125);
            this.stopka_textBox.TabIndex = 20;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(295, 490);
            this.Controls.Add(this.stopka_textBox);
            this.Controls.Add(this.naglowek_textBox);
            this.Controls.Add(this.logo_pictureBox);
            this.Controls.Add(this.terminal_comboBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pobierz_button);
            this.Controls.Add(this.podglad_button);
            this.Controls.Add(this.ustawCzasKomputera_button);
            this.Controls.Add(this.ustawCzas_button);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.czas_dateTimePicker);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.data_dateTimePicker);
            this.Controls.Add(this.wyslij_button);
            this.Controls.Add(this.portCom_comboBox);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Konfigurator bufora drukowania...";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.logo_pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox portCom_comboBox;
        private System.Windows.Forms.Button wyslij_button;
        private System.Windows.Forms.DateTimePicker data_dateTimePicker;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker czas_dateTimePicker;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button ustawCzas_button;
        private System.Windows.Forms.Button ustawCzasKomputera_button;
        private System.Windows.Forms.Button podglad_button;
        private Podglad_Form podglad = new Podglad_Form();
        private System.Windows.Forms.Button pobierz_button;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox terminal_comboBox;
        private System.Windows.Forms.PictureBox logo_pictureBox;
        private string[] TERMINALE = new string[] { "Toledo", "Spider", "", "Rinstrum", "Hottinger 2110", "Rhewa 82", "Rhewa 83", "Axis", "", "", "Precia Molen", "Pivotex", "", "Sensocar", "", "", "Fawag P1", "Fawag P2", "Fawag P3", "", "", "Ind310", "", "", "", "", "", "", "", "", "", "Soehnle", "Ohaus", "Smart" };
        private System.Windows.Forms.TextBox naglowek_textBox;
        private System.Windows.Forms.TextBox stopka_textBox;
    }
}
