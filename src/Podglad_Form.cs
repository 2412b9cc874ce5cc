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
        /// The user's close only hides the form, so Form1's single instance can be shown again.
        /// Show on a disposed form would throw. Other closes, such as an application exit, go through.
        /// </summary>
        private void Podglad_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            this.Hide();
        }
    }
}
