/*
 * Configures a serial-connected device from a form: it sends header and footer text, a terminal
 * number and a date and time, and reads the header, footer and terminal back. Every exchange opens
 * the shared port portCOM, writes a frame that starts with bytes 0 and 255 and a command number,
 * reads the reply, then closes the port, so the port is held only during one exchange. The port
 * object is created anew whenever a port is picked in the list. WybierzTerminal turns the terminal
 * name into NUMER_TERMINALA, and the TERMINALE array does the reverse on download. Podziel wraps
 * text to 32-character lines and strips Polish diacritics before it is sent or previewed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;
using System.Threading;

namespace DrukarkaTermiczna_1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Form1"/> class.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Load event of the Form1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Form1_Load(object sender, EventArgs e)
        {
            foreach (string str in SerialPort.GetPortNames())
            {
                portCom_comboBox.Items.Add(str);
            }
            if (portCom_comboBox.Items.Count > 0)
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which creates portCOM; with
                // no ports listed portCOM stays null until one is picked.
                portCom_comboBox.SelectedIndex = 0;
            }
            // Index 0 is "Rhewa 82", so the change handler sets NUMER_TERMINALA to 5 before any
            // send.
            terminal_comboBox.SelectedIndex = 0;
            naglowek_textBox.Clear();
            stopka_textBox.Clear();
            logo_pictureBox.Image= DrukarkaTermiczna_1.Properties.Resources.logo75;
        }

        

        /// <summary>
        /// Frame: 0, 255, the command number, one byte per character of the wrapped text, then a 0
        /// terminator. Success needs the device to answer with a 0 byte within 500 ms. Any other
        /// byte shows an error and returns false. A timeout or port error lands in the catch, which
        /// closes the port and returns false.
        /// </summary>
        private bool WyslijTresc(string tresc, byte nrrozkazu)
        {
            try
            {
                string tekst = Podziel(tresc);
                bool wyslano = true;
                List<byte> lista = new List<byte>();
                lista.Add(0);
                lista.Add(255);
                lista.Add(nrrozkazu);
                // The cast keeps only the low byte of each char, which is why Podziel first maps
                // Polish letters to plain ones.
                for (int i = 0; i < tekst.Length; i++) lista.Add((byte)tekst[i]);
                lista.Add(0);
                portCOM.ReadTimeout = 500;
                portCOM.Open();
                // Stale bytes are dropped so that the next ReadByte sees the device's answer to
                // this frame.
                portCOM.DiscardInBuffer();
                portCOM.Write(lista.ToArray(), 0, lista.Count);
                if (portCOM.ReadByte() != 0)
                { wyslano = false; }
                if (!wyslano)
                {
                    MessageBox.Show("Błąd przesyłania treści (błędna odpowiedź urządzenia) - spróbuj jeszcze raz i sprawdź treść nagłówka i stopki...", "Błąd...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                portCOM.Close();
                return wyslano;
            }
            catch (Exception ex)
            { MessageBox.Show("Wystąpił błąd w czasie wysyłania... możliwe błędy w stopce lub nagłówku...\n\n" + ex.Message, "Błąd...", MessageBoxButtons.OK,MessageBoxIcon.Error); if (portCOM != null && portCOM.IsOpen) portCOM.Close(); return false; }
        }

        

        /// <summary>
        /// Sends header (command 2), footer (command 3) and terminal number (command 4) as three
        /// separate exchanges, each showing its own error; the success message appears only if all
        /// three returned true.
        /// </summary>
        private void wyslij_button_Click(object sender, EventArgs e)
        {
            bool wyslano2 = WyslijTresc(naglowek_textBox.Text, 2);
            // Each pause blocks the UI thread for 2 seconds before the next frame is sent.
            Thread.Sleep(2000);
            bool wyslano3 = WyslijTresc(stopka_textBox.Text, 3);
            Thread.Sleep(2000);
            bool wyslano4 = WyslijTerminal(NUMER_TERMINALA);
            if (wyslano2 && wyslano3 && wyslano4) { MessageBox.Show("Nagłówek i stopka zostały wysłane pomyślnie...", "Zakończono..."); }
        }
        /// <summary>
        /// Terminal number sent by wyslij_button_Click; written only by WybierzTerminal, and its
        /// value matches a position in TERMINALE.
        /// </summary>
        private byte NUMER_TERMINALA = 0;
        /// <summary>
        /// Bytes 0 and 255 go out one at a time. After a 5 ms pause the input buffer is cleared so
        /// nothing received so far is taken as data, and the command byte follows. The answer is
        /// read character by character until a 0 arrives; the header uses command 18 and the footer
        /// 19. On any error, including the 200 ms read timeout, the port is closed and "Blad..." is
        /// returned, which then lands in the text box.
        /// </summary>
        private string PobierzTresc(byte nrrozkazu)
        {
            try
            {
                portCOM.ReadTimeout = 200;
                portCOM.Open();
                WyslijBajt(portCOM, 0);
                WyslijBajt(portCOM, 255);
                Thread.Sleep(5);
                portCOM.DiscardInBuffer();
                WyslijBajt(portCOM, nrrozkazu);
                string wynik = "";
                char znak;
                while ((znak = (char)portCOM.ReadChar()) != 0) wynik += znak;
                portCOM.Close();
                return wynik;
            }
            catch (Exception ex) { MessageBox.Show("Wystąpił błąd w czasie pobierania danych...\n\n" + ex.Message, "Błąd pobierania...", MessageBoxButtons.OK, MessageBoxIcon.Error); if (portCOM != null && portCOM.IsOpen) portCOM.Close(); }
            return "Blad...";
        }

        /// <summary>
        /// Same request sequence with command 20; the first reply character is the terminal number.
        /// On error 0 is returned, which TERMINALE maps to "Toledo".
        /// </summary>
        private byte PobierzTerminal()
        {
            try
            {
                portCOM.ReadTimeout = 200;
                portCOM.Open();
                WyslijBajt(portCOM, 0);
                WyslijBajt(portCOM, 255);
                Thread.Sleep(5);
                portCOM.DiscardInBuffer();
                WyslijBajt(portCOM, 20);
                byte wynik = (byte)portCOM.ReadChar();
                portCOM.Close();
                return wynik;
            }
            catch (Exception ex) { MessageBox.Show("Wystąpił błąd w czasie pobierania terminala...\n\n" + ex.Message, "Błąd pobierania...", MessageBoxButtons.OK, MessageBoxIcon.Error); if (portCOM != null && portCOM.IsOpen) portCOM.Close(); }
            return 0;
        }
        private void pobierz_button_Click(object sender, EventArgs e)
        {
            naglowek_textBox.Text = PobierzTresc(18);
            stopka_textBox.Text = PobierzTresc(19);
            // TERMINALE is indexed by terminal number, the inverse of WybierzTerminal: a reply of
            // 5 gives "Rhewa 82". The call after it updates NUMER_TERMINALA from the shown name.
            terminal_comboBox.Text = TERMINALE[PobierzTerminal()];
            WybierzTerminal();
        }

        /// <summary>
        /// Removes every \x01, then reinserts one at positions 3, 6, 9 and so on of the growing
        /// string, moving the caret one step per marker. For example, "abcdef" becomes
        /// "abc\x01de\x01f". Stripping first means text that already has markers comes out the
        /// same.
        /// </summary>
        private void naglowek_textBox_TextChanged(object sender, EventArgs e)
        {
            int pozycja = naglowek_textBox.SelectionStart;
            string tekst = naglowek_textBox.Text;
            tekst = tekst.Replace("\x01", "");
            for (int i = 0; ; )
            {
                i++;
                if (i % 3 != 0) continue;
                if (i >= tekst.Length) break;
                tekst=tekst.Insert(i, "\x01");
                pozycja++;
            }
            naglowek_textBox.Text = tekst;
            naglowek_textBox.SelectionStart = pozycja;
        }

        /// <summary>
        /// Frame: 0, 255, command 1, seven data bytes, then 254. Seconds, minutes and hours are
        /// packed BCD with the tens in the high nibble: 45 seconds gives 0x45.
        /// </summary>
        private bool WyslijDateCzas(DateTime czas)
        {
            List<byte> lista = new List<byte>();
            lista.Add(0);
            lista.Add(255);
            lista.Add(1);
            lista.Add((byte)((((czas.Second / 10) << 4) & 0xF0) | (czas.Second % 10)));
            lista.Add((byte)((((czas.Minute / 10) << 4) & 0xF0) | (czas.Minute % 10)));
            lista.Add((byte)((((czas.Hour / 10) << 4) & 0xF0) | (czas.Hour % 10)));
            // The top two bits take Year % 4 + 2, of which the byte cast keeps only the low two
            // bits; the BCD day sits below. For day 15 of 2024: 2024 % 4 = 0, 0 + 2 = 2, 2 << 6 =
            // 0x80, and with 0x15 the byte is 0x95.
            lista.Add((byte)((((czas.Year % 4) + 2) << 6) | ((czas.Day / 10) << 4) | (czas.Day % 10)));

            byte dzientygodnia = (byte)czas.DayOfWeek;
            // DayOfWeek runs from Sunday 0 to Saturday 6. Subtracting one gives Monday 0 to
            // Saturday 5, and Sunday wraps to 255 as a byte, which the next check turns into 6.
            dzientygodnia--;
            if (dzientygodnia > 5) dzientygodnia = 6;

            // Day of week goes in the top three bits and the BCD month in the low five: a Sunday
            // in December gives (6 << 5) | 0x12 = 0xD2.
            lista.Add((byte)((dzientygodnia << 5) | ((czas.Month / 10) << 4) | (czas.Month % 10)));
            // The year is sent in plain binary, not BCD: 2024 gives 24.
            lista.Add((byte)(czas.Year % 2000));
            lista.Add(254);
            try
            {
                portCOM.ReadTimeout = 1000;
                portCOM.Open();
                portCOM.DiscardInBuffer();
                portCOM.Write(lista.ToArray(), 0, lista.Count);
                // A reply other than 0 within 1000 ms means the device refused the time; the port
                // is closed here because the return skips the later Close.
                if (portCOM.ReadByte() != 0) { MessageBox.Show("Błąd ustawiania czasu...", "Błąd...", MessageBoxButtons.OK, MessageBoxIcon.Error); portCOM.Close(); return false; }
                portCOM.Close();
            }
            catch (Exception ex) { MessageBox.Show("Wystąpił błąd w czasie wysyłania... możliwe, że czas nie zosatał ustawiony...\n\n" + ex.Message, "Błąd...", MessageBoxButtons.OK, MessageBoxIcon.Error); if (portCOM != null && portCOM.IsOpen) portCOM.Close(); return false; }
            return true;
        }
        /// <summary>
        /// Same exchange as the time frame, with command 4 and one data byte, the terminal number,
        /// before 254.
        /// </summary>
        private bool WyslijTerminal(byte terminal_nr)
        {
            List<byte> lista = new List<byte>();
            lista.Add(0);
            lista.Add(255);
            lista.Add(4);
            lista.Add(terminal_nr);
            lista.Add(254);
            try
            {
                portCOM.ReadTimeout = 1000;
                portCOM.Open();
                portCOM.DiscardInBuffer();
                portCOM.Write(lista.ToArray(), 0, lista.Count);
                if (portCOM.ReadByte() != 0) { MessageBox.Show("Błąd ustawiania terminala (błędna odpowiedź urządzenia)...", "Błąd...", MessageBoxButtons.OK, MessageBoxIcon.Error); portCOM.Close(); return false; }
                portCOM.Close();
            }
            catch (Exception ex) { MessageBox.Show("Wystąpił błąd w czasie wysyłania... możliwe, że terminal nie zosatał ustawiony...\n\n" + ex.Message, "Błąd...", MessageBoxButtons.OK, MessageBoxIcon.Error); if (portCOM != null && portCOM.IsOpen) portCOM.Close(); return false; }
            return true;
        }
        private void ustawCzas_button_Click(object sender, EventArgs e)
        {
            DateTime d = data_dateTimePicker.Value;
            DateTime t = czas_dateTimePicker.Value;
            // Each picker holds a full DateTime, so the date is taken from one and the time of day
            // from the other.
            DateTime czas = new DateTime(d.Year, d.Month, d.Day, t.Hour, t.Minute, t.Second);
            if (WyslijDateCzas(czas)) MessageBox.Show("Czas został wysłany...", "Zakończono...");
        }

        private void ustawCzasKomputera_button_Click(object sender, EventArgs e)
        {
            if (WyslijDateCzas(DateTime.Now)) MessageBox.Show("Czas został wysłany...", "Zakończono...");
        }
        /// <summary>
        /// Shared by every exchange; replaced each time a port is picked and null until then.
        /// </summary>
        SerialPort portCOM;
        private void portCom_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 9600 baud with SerialPort's other defaults; the port is not opened here, only inside
            // each exchange.
            portCOM = new SerialPort((string)portCom_comboBox.SelectedItem, 9600);
            portCOM.ReadTimeout = 200;
        }

        private void WyslijBajt(SerialPort port, byte bajt)
        {
            byte[] buffer = new byte[1];
            buffer[0] = bajt;
            port.Write(buffer, 0, 1);
        }

        /// <summary>
        /// Returns up to dlugosc characters from index, or null if index is at or past the end.
        /// When fewer characters remain, Substring throws and the rest of the string is returned
        /// instead: ("abcdef", 4, 5) gives "ef".
        /// </summary>
        private string Podlancuch(string wejscie, int index, int dlugosc)
        {
            if (index >= wejscie.Length) return null;
            string wynik = null;
            try { wynik = wejscie.Substring(index, dlugosc); }
            catch (Exception) { wynik = wejscie.Substring(index); }
            return wynik;
        }

        /// <summary>
        /// Maps each Polish diacritic to its plain letter by matching positions in the two arrays,
        /// so 'ł' gives 'l' and both 'ź' and 'ż' give 'z'; any other character is returned
        /// unchanged.
        /// </summary>
        private char DekodujPolskiZnak(char znak)
        {
            char[] pz = new char[] { 'ą', 'Ą', 'ć', 'Ć', 'ę', 'Ę', 'ł', 'Ł', 'ń', 'Ń', 'ó', 'Ó', 'ś', 'Ś', 'ź', 'Ź', 'ż', 'Ż' };
            char[] se=new char[] { 'a', 'A', 'c', 'C', 'e', 'E', 'l', 'L', 'n', 'N', 'o', 'O', 's', 'S', 'z', 'Z', 'z', 'Z' };
            for (int i = 0; i < pz.Length; i++)
            {
                if (znak == pz[i]) 
                {
                    if (i < se.Length) return se[i];
                    else return '_';
                }
            }
            return znak;
        }

        /// <summary>
        /// Wraps text at TEKST_DUZY (32) chars per line. A space at a forced break is dropped. A
        /// newline or a dropped space sets the counter to -1, so the increment brings it back to 0.
        /// For example, 40 chars without a newline become 32, '\n', 8.
        /// </summary>
        private string Podziel(string tekst)
        {
            string wynik = "";
            int licznik=0;
            for(int i=0;i<tekst.Length;i++)
            {
                if (licznik >= TEKST_DUZY)
                {
                    // A newline that arrives on a full line is copied once, without an added
                    // break.
                    if (tekst[i] == '\n') { wynik += '\n'; licznik = -1; }
                    else
                    {
                        wynik += '\n';
                        // The first character of the new line is kept and licznik becomes 0, which
                        // the increment turns into 1.
                        if (tekst[i] != ' ') wynik += DekodujPolskiZnak(tekst[i]);
                        licznik = tekst[i] == ' ' ? -1 : 0;
                    }
                }
                else
                {
                    // Only '\n' resets the count; a '\r' is copied and counted like any other
                    // character.
                    if (tekst[i] == '\n') { wynik += '\n'; licznik = -1; }
                    else wynik += DekodujPolskiZnak(tekst[i]);
                }
                licznik++;
            }
            return wynik;
        }
        /// <summary>
        /// Preview text: wrapped header, a blank line, the current time as dd-MM-yy HH:mm:ss, a
        /// fixed sample weight line, a blank line, then the wrapped footer.
        /// </summary>
        private void podglad_button_Click(object sender, EventArgs e)
        {
            string tresc = Podziel(naglowek_textBox.Text)+"\n\n";
            tresc += DateTime.Now.ToString("dd-MM-yy HH:mm:ss") + "\n";
            tresc += "1230,5kg\n\n";
            tresc += Podziel(stopka_textBox.Text);
            podglad.Tresc =tresc;
            // podglad is one instance created with Form1; closing it only hides it, so Show can be
            // called again.
            podglad.Show();
        }

        private void logo_pictureBox_Click(object sender, EventArgs e)
        {
            Pomoc_Form pomoc = new Pomoc_Form(false);
            pomoc.ShowDialog();
        }

        /// <summary>
        /// Turns the combo box text into the terminal number; each number is the position of the
        /// same name in TERMINALE. An empty text leaves NUMER_TERMINALA unchanged, and an unknown
        /// name shows an error and also leaves it unchanged.
        /// </summary>
        private void WybierzTerminal()
        {
            string wybrany_termial= terminal_comboBox.Text;
            if (wybrany_termial == "Rhewa 82") NUMER_TERMINALA = 5;
            else if (wybrany_termial == "Rhewa 83") NUMER_TERMINALA = 6;
            else if (wybrany_termial == "Ind310") NUMER_TERMINALA = 21;
            else if (wybrany_termial == "Toledo") NUMER_TERMINALA = 0;
            else if (wybrany_termial == "Spider") NUMER_TERMINALA = 1;
            else if (wybrany_termial == "Pivotex") NUMER_TERMINALA = 11;
            else if (wybrany_termial == "Soehnle") NUMER_TERMINALA = 31;
            else if (wybrany_termial == "Rinstrum") NUMER_TERMINALA = 3;
            else if (wybrany_termial == "Hottinger 2110") NUMER_TERMINALA = 4;
            else if (wybrany_termial == "Fawag P1") NUMER_TERMINALA = 16;
            else if (wybrany_termial == "Fawag P2") NUMER_TERMINALA = 17;
            else if (wybrany_termial == "Fawag P3") NUMER_TERMINALA = 18;
            else if (wybrany_termial == "Sensocar") NUMER_TERMINALA = 13;
            else if (wybrany_termial == "Ohaus") NUMER_TERMINALA = 32;
            else if (wybrany_termial == "Axis") NUMER_TERMINALA = 7;
            else if (wybrany_termial == "Precia Molen") NUMER_TERMINALA = 10;
            else if (wybrany_termial == "Smart") NUMER_TERMINALA = 33;
            else if (wybrany_termial == "") ;
            else MessageBox.Show("Błąd wyboru terminala...", "Błąd");
        }

        /// <summary>
        /// Characters per printed line; Podziel breaks after this many.
        /// </summary>
        private const int TEKST_DUZY = 32;
        private void terminal_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            WybierzTerminal();
        }
    }
}
