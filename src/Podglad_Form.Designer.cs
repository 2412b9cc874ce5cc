namespace DrukarkaTermiczna_1
{
    partial class Podglad_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Podglad_Form));
            this.podglad_richTextBox = new System.Windows.Forms.RichTextBox();
            this.zamknij_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // podglad_richTextBox
            // 
            this.podglad_richTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.podglad_richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.podglad_richTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.podglad_richTextBox.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.podglad_richTextBox.Location = new System.Drawing.Point(14, 12);
            this.podglad_richTextBox.Name = "podglad_richTextBox";
            this.podglad_richTextBox.ReadOnly = true;
            this.podglad_richTextBox.Size = new System.Drawing.Size(264, 327);
            this.podglad_richTextBox.TabIndex = 13;
            this.podglad_richTextBox.Text = "";
            this.podglad_richTextBox.WordWrap = false;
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
            // Podglad_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 379);
            this.Controls.Add(this.zamknij_button);
            this.Controls.Add(this.podglad_richTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Podglad_Form";
            this.Text = "Podglad wydruku...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Podglad_Form_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox podglad_richTextBox;
        private System.Windows.Forms.Button zamknij_button;
    }
}
