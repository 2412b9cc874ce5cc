/*
 * Runs Form1's send, read and clock jobs over a real serial link, with socat's pseudo-terminal on
 * the program's side and Bufor.exe or a silent pty on the other. Podlacz starts socat, then the
 * window, then picks the pty, in that order. Bufor.exe's decoded frames come back through socat's
 * standard error into zapis, and Zapis waits for them. Each test reads what the user would see,
 * through ZamykajOkna, and what the device took, through Zapis. Odlacz kills socat after every
 * test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace DrukarkaTermiczna_1.Tests
{
    /// <summary>
    /// The jobs that talk to the printer buffer, against the stand-in stubs/bin/Bufor.exe behind a
    /// socat pty of the test's own. tests/run.sh preloads stubs/bin/pty_modem.so, so that
    /// SerialPort opens the pty.
    /// </summary>
    [TestFixture]
    public class BuforTesty : OknoTest
    {
        /// <summary>
        /// Resolved from the test assembly's folder three levels up, so it does not depend on the
        /// working directory NUnit runs in.
        /// </summary>
        static readonly string Stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(BuforTesty).Assembly.Location), "../../../stubs/bin"));
        /// <summary>
        /// The process id keeps the link name apart when several test runs share the machine.
        /// </summary>
        readonly string sciezka = "/dev/ttyUSB_test" + Process.GetCurrentProcess().Id;
        /// <summary>
        /// Filled from socat's asynchronous error reader on another thread, so every access takes a
        /// lock on the list.
        /// </summary>
        readonly List<string> zapis = new List<string>();
        Process socat;

        /// <summary>
        /// Links a socat pty at sciezka with drugaStrona behind it, starts the window (its port list
        /// now holds the pty) and chooses the pty in "Port COM".
        /// </summary>
        void Podlacz(string drugaStrona)
        {
            zapis.Clear();
            // raw and echo=0 keep the terminal from echoing or translating the program's bytes,
            // which would otherwise reach the program again as if the device had answered.
            socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + sciezka + ",raw,echo=0 " + drugaStrona) { UseShellExecute = false, RedirectStandardError = true });
            socat.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (zapis) zapis.Add(e.Data); };
            socat.BeginErrorReadLine();
            // Polls for up to 5 s (50 × 100 ms) for socat to create the link, which must exist
            // before the window lists the ports.
            for (int i = 0; i < 50 && !File.Exists(sciezka); i++) Thread.Sleep(100);
            Uruchom();
            Pole<ComboBox>("portCom_comboBox").SelectedItem = sciezka;
        }

        void PodlaczBufor(string opcje = "")
        {
            // opcje is appended straight after the file name, so it must begin with a space, as "
            // --odmawiaj" does.
            Podlacz("EXEC:\"mono " + Stubs + "/Bufor.exe" + opcje + "\"");
        }

        /// <summary>The frames the stand-in logged, once there are at least ile of them.</summary>
        string[] Zapis(int ile)
        {
            // Gives up after about 5 s and returns whatever lines have arrived, so a short log
            // shows up as a failed comparison rather than a hang.
            for (int i = 0; i < 50; i++)
            {
                lock (zapis) if (zapis.Count >= ile) break;
                Thread.Sleep(100);
            }
            // A copy is returned so that lines arriving later do not change the array under the
            // assertions.
            lock (zapis) return zapis.ToArray();
        }

        /// <summary>
        /// NUnit runs a derived class's TearDown before the base class's, so socat is stopped
        /// before OknoTest.Zakoncz disposes the window.
        /// </summary>
        [TearDown]
        public void Odlacz()
        {
            // Null when the test never reached Podlacz, or when an earlier teardown has already
            // cleaned up.
            if (socat == null) return;
            // Waiting on both kill and socat makes sure the old pty is gone before the next test
            // links a new one at the same path.
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit();
            socat.Dispose();
            socat = null;
        }

        [Test]
        public void Wyslij_WysylaPodzielonyNaglowekStopkeINumerTerminala()
        {
            PodlaczBufor();
            // 40 characters whose Polish letters become Latin ones: "Zazolc" plus 26 x fills 32,
            // and the other 8 x go to a second line, which Bufor.exe logs as a literal \n.
            Pole<TextBox>("naglowek_textBox").Text = "Zażółć" + new string('x', 34);
            Pole<TextBox>("stopka_textBox").Text = "Dziękujemy";
            Pole<ComboBox>("terminal_comboBox").SelectedItem = "Ind310";
            // Clicking Wyślij sends the header, footer and terminal frames in that order, which
            // the log below checks.
            List<string> komunikaty = ZamykajOkna(Pole<Button>("wyslij_button").PerformClick);
            CollectionAssert.AreEqual(new[] { "Nagłówek i stopka zostały wysłane pomyślnie..." }, komunikaty);
            CollectionAssert.AreEqual(new[] {
                "rozkaz 2 naglowek: Zazolc" + new string('x', 26) + "\\n" + new string('x', 8),
                "rozkaz 3 stopka: Dziekujemy",
                "rozkaz 4 terminal: 21" }, Zapis(3));
        }

        [Test]
        public void Pobierz_CzytaNaglowekStopkeITerminalUrzadzenia()
        {
            PodlaczBufor();
            TextBox naglowek = Pole<TextBox>("naglowek_textBox"), stopka = Pole<TextBox>("stopka_textBox");
            ComboBox terminal = Pole<ComboBox>("terminal_comboBox");
            naglowek.Text = "Waga samochodowa";
            stopka.Text = "Dziekujemy";
            terminal.SelectedItem = "Precia Molen";
            // Sends first and then clears the fields, so the values checked afterwards can only
            // have come back from the device.
            ZamykajOkna(Pole<Button>("wyslij_button").PerformClick);
            naglowek.Clear();
            stopka.Clear();
            terminal.SelectedItem = "Toledo";

            CollectionAssert.IsEmpty(ZamykajOkna(Pole<Button>("pobierz_button").PerformClick));
            Assert.AreEqual("Waga samochodowa", naglowek.Text);
            Assert.AreEqual("Dziekujemy", stopka.Text);
            Assert.AreEqual("Precia Molen", terminal.Text);
            // Precia Molen maps to terminal number 10.
            Assert.AreEqual(10, Pole<byte>("NUMER_TERMINALA"));
        }

        [Test]
        public void Ustaw_WysylaDateZDatyIGodzineZCzasu()
        {
            PodlaczBufor();
            Pole<DateTimePicker>("data_dateTimePicker").Value = new DateTime(2024, 3, 17, 1, 2, 3);
            // The date comes from data_dateTimePicker and the time from czas_dateTimePicker; the
            // other half of each value is ignored.
            Pole<DateTimePicker>("czas_dateTimePicker").Value = new DateTime(2019, 7, 4, 13, 45, 56);
            List<string> komunikaty = ZamykajOkna(Pole<Button>("ustawCzas_button").PerformClick);
            CollectionAssert.AreEqual(new[] { "Czas został wysłany..." }, komunikaty);
            // A Sunday: weekday 6, counted from Monday 0.
            CollectionAssert.AreEqual(new[] { "rozkaz 1 zegar: 2024-03-17 13:45:56, dzien tygodnia 6, bity roku 2" }, Zapis(1));
        }

        [Test]
        public void UstawCzasKomputera_WysylaZegarKomputera()
        {
            PodlaczBufor();
            DateTime przed = DateTime.Now;
            List<string> komunikaty = ZamykajOkna(Pole<Button>("ustawCzasKomputera_button").PerformClick);
            CollectionAssert.AreEqual(new[] { "Czas został wysłany..." }, komunikaty);
            // Cuts out the 19 characters of the yyyy-MM-dd HH:mm:ss stamp that follow the fixed
            // prefix.
            string zegar = Zapis(1)[0].Substring("rozkaz 1 zegar: ".Length, 19);
            Assert.Less(Math.Abs((DateTime.Parse(zegar) - przed).TotalSeconds), 60, zegar);
        }

        [Test]
        public void UrzadzenieOdmawia_BladBezKomunikatuSukcesu()
        {
            PodlaczBufor(" --odmawiaj");
            List<string> komunikaty = ZamykajOkna(Pole<Button>("wyslij_button").PerformClick);
            string odmowaTresci = "Błąd przesyłania treści (błędna odpowiedź urządzenia) - spróbuj jeszcze raz i sprawdź treść nagłówka i stopki...";
            // The header, footer and terminal frames are each refused, which gives three error
            // boxes and no success message.
            CollectionAssert.AreEqual(new[] { odmowaTresci, odmowaTresci, "Błąd ustawiania terminala (błędna odpowiedź urządzenia)..." }, komunikaty);
            // Wyślij reports success only when the terminal frame was accepted too.
            bool wyslano = true;
            // WyslijTerminal is private and can show an error box, so it is called by reflection
            // inside ZamykajOkna to read its bool result.
            ZamykajOkna(() => wyslano = (bool)typeof(Form1).GetMethod("WyslijTerminal", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, new object[] { (byte)21 }));
            Assert.IsFalse(wyslano);
            komunikaty = ZamykajOkna(Pole<Button>("ustawCzas_button").PerformClick);
            CollectionAssert.AreEqual(new[] { "Błąd ustawiania czasu..." }, komunikaty);
        }

        [Test]
        public void UstawCzasKomputera_BezUrzadzenia_BladCzasuIPortZamkniety()
        {
            // A bare pty has no process behind it, so no frame is ever answered.
            Podlacz("pty,raw,echo=0");
            List<string> komunikaty = ZamykajOkna(Pole<Button>("ustawCzasKomputera_button").PerformClick);
            Assert.AreEqual(1, komunikaty.Count);
            StringAssert.StartsWith("Wystąpił błąd w czasie wysyłania... możliwe, że czas nie zosatał ustawiony...", komunikaty[0]);
            // After the failed send the program leaves the port closed.
            Assert.IsFalse(Pole<System.IO.Ports.SerialPort>("portCOM").IsOpen);
        }
    }
}
