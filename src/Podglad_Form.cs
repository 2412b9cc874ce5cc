using System;
using System.Windows.Forms;

namespace DrukarkaTermiczna_1
{
    public partial class Podglad_Form : Form
    {
        public Podglad_Form()
        {
            InitializeComponent();
        }
        public string Tresc
        {
            get { return podglad_richTextBox.Text; }
            set { podglad_richTextBox.Text = value; }
        }
        private void zamknij_button_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Closing only hides the form, so Form1's single instance can be shown again. Show on a
        /// disposed form would throw.
        /// </summary>
        private void Podglad_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }
    }
}
