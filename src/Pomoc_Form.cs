using System;
using System.Windows.Forms;

namespace DrukarkaTermiczna_1
{
    public partial class Pomoc_Form : Form
    {
        /// <summary>
        /// Form1 passes false; the flag changes nothing in this window.
        /// </summary>
        public Pomoc_Form(bool opcja)
        {
            InitializeComponent();
        }
        private void zamknij_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
