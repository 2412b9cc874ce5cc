/*
 * Test base class and tests for Form1's own behaviour, without a device. OknoTest starts the
 * window as Program does, reaches private fields by reflection, and runs clicks while a timer
 * closes the modal boxes they raise and records their texts. Its TearDown disposes the preview
 * window and then Form1. Form1Testy starts a fresh window before each test and checks the port and
 * terminal lists, the preview's line splitting and hiding, error boxes with no port, and help
 * opened from the logo.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace DrukarkaTermiczna_1.Tests
{
    /// <summary>
    /// Drives Form1 as Program starts it: created and shown, so Form1_Load runs, then clicked.
    /// Private members are reached by reflection.
    /// </summary>
    public abstract class OknoTest
    {
        protected Form1 okno;

        protected void Uruchom()
        {
            okno = new Form1();
            // Show raises Load, and DoEvents handles the queued messages so the window is fully
            // set up before the test touches it.
            okno.Show();
            Application.DoEvents();
        }

        [TearDown]
        public void Zakoncz()
        {
            if (okno == null) return;
            // The preview is hidden rather than closed when the user closes it, so it is disposed
            // here explicitly.
            Pole<Podglad_Form>("podglad").Dispose();
            okno.Dispose();
            okno = null;
        }

        protected static T Pole<T>(object obiekt, string nazwa)
        {
            // A misspelt name makes GetField return null and fails with a NullReferenceException.
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obiekt);
        }

        protected T Pole<T>(string nazwa)
        {
            return Pole<T>(okno, nazwa);
        }

        /// <summary>
        /// Runs akcja while a timer answers each modal window: a MessageBox is closed and its text
        /// kept, a Pomoc_Form is closed with its Zamknij button and its title kept.
        /// </summary>
        protected static List<string> ZamykajOkna(Action akcja)
        {
            List<string> teksty = new List<string>();
            // A Windows Forms timer ticks on the UI thread, including inside the modal loop of
            // MessageBox.Show, so it can answer a box while akcja is still blocked in it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Snapshot, because closing a form changes OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.Visible) continue;
                    // MessageBoxForm and msgbox_text are the internal names used by Mono's Windows
                    // Forms message box.
                    if (f.GetType().Name == "MessageBoxForm") { teksty.Add(Pole<string>(f, "msgbox_text")); f.Close(); }
                    else if (f is Pomoc_Form) { teksty.Add(f.Text); Pole<Button>(f, "zamknij_button").PerformClick(); }
                }
            };
            timer.Start();
            // The timer is disposed even when akcja throws, so it cannot go on closing windows in
            // later tests.
            try { akcja(); }
            finally { timer.Dispose(); }
            return teksty;
        }
    }

    [TestFixture]
    public class Form1Testy : OknoTest
    {
        [SetUp]
        public void Start()
        {
            Uruchom();
        }

        [Test]
        public void Start_ListujePortyIWybieraPierwszyTerminal()
        {
            ComboBox porty = Pole<ComboBox>("portCom_comboBox");
            CollectionAssert.AreEqual(SerialPort.GetPortNames(), porty.Items);
            // The port checks only apply on a machine that has serial ports.
            if (porty.Items.Count > 0)
            {
                SerialPort port = Pole<SerialPort>("portCOM");
                Assert.AreEqual(porty.Items[0], port.PortName);
                Assert.AreEqual(9600, port.BaudRate);
            }
            Assert.AreEqual("Rhewa 82", Pole<ComboBox>("terminal_comboBox").Text);
            // Rhewa 82 is chosen at start, and it maps to number 5.
            Assert.AreEqual(5, Pole<byte>("NUMER_TERMINALA"));
            Assert.IsNotNull(Pole<PictureBox>("logo_pictureBox").Image);
        }

        [Test]
        public void Terminal_KazdyModelWracaDoSwojegoNumeru()
        {
            // A model's index in TERMINALE is its device number, and empty entries mark unused
            // numbers.
            string[] terminale = Pole<string[]>("TERMINALE");
            ComboBox lista = Pole<ComboBox>("terminal_comboBox");
            CollectionAssert.IsSubsetOf(lista.Items, terminale);
            // Runs inside ZamykajOkna so any box raised by a selection is caught and then checked
            // to be absent.
            List<string> komunikaty = ZamykajOkna(delegate
            {
                for (int numer = 0; numer < terminale.Length; numer++)
                {
                    if (terminale[numer] == "") continue;
                    lista.SelectedItem = terminale[numer];
                    Assert.AreEqual(numer, Pole<byte>("NUMER_TERMINALA"), terminale[numer]);
                }
            });
            CollectionAssert.IsEmpty(komunikaty);
        }

        [Test]
        public void Podglad_PokazujePodzielonyWydrukIOtwieraSiePonownie()
        {
            // Lines of exactly 32 chars after the user's newline and after a dropped space stay whole.
            Pole<TextBox>("naglowek_textBox").Text = "Zażółć" + new string('x', 34) + "\n" + new string('y', 32) + " " + new string('z', 32);
            Pole<TextBox>("stopka_textBox").Text = "Dziękujemy";
            Button podgladButton = Pole<Button>("podglad_button");
            podgladButton.PerformClick();
            Podglad_Form podglad = Pole<Podglad_Form>("podglad");
            string[] wiersze = podglad.Tresc.Split('\n');
            // 40 characters become "Zazolc" plus 26 x (32 in all), and the 8 leftover x form the
            // next line.
            Assert.AreEqual("Zazolc" + new string('x', 26), wiersze[0]);
            Assert.AreEqual(new string('x', 8), wiersze[1]);
            Assert.AreEqual(new string('y', 32), wiersze[2]);
            Assert.AreEqual(new string('z', 32), wiersze[3]);
            // Rows 5 to 8 are the sample weighing slip: timestamp, sample weight, then the footer
            // after one blank row.
            StringAssert.IsMatch(@"^\d\d-\d\d-\d\d \d\d:\d\d:\d\d$", wiersze[5]);
            Assert.AreEqual("1230,5kg", wiersze[6]);
            Assert.AreEqual("Dziekujemy", wiersze[8]);
            Assert.IsTrue(podglad.Visible);

            // The Zamknij button, a plain Close and a second click all reuse the same Podglad_Form
            // instance, hiding and showing it again.
            Pole<Button>(podglad, "zamknij_button").PerformClick();
            Assert.IsFalse(podglad.Visible);
            podgladButton.PerformClick();
            Assert.IsTrue(podglad.Visible);
            podglad.Close();
            Assert.IsFalse(podglad.Visible);
            podgladButton.PerformClick();
            Assert.IsTrue(podglad.Visible);

            // Only the user's close is turned into hiding; an application exit goes through.
            FormClosingEventArgs wyjscie = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
            // OnFormClosing is protected, so it is invoked by reflection with an application-exit
            // reason to check that Cancel stays false.
            typeof(Form).GetMethod("OnFormClosing", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(podglad, new object[] { wyjscie });
            Assert.IsFalse(wyjscie.Cancel);
        }

        [Test]
        public void BezPortu_PrzyciskiPokazujaBlad()
        {
            // With no serial port on the machine portCOM is never made.
            okno.GetType().GetField("portCOM", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(okno, null);
            List<string> komunikaty = ZamykajOkna(delegate
            {
                Pole<Button>("wyslij_button").PerformClick();
                Pole<Button>("pobierz_button").PerformClick();
                Pole<Button>("ustawCzas_button").PerformClick();
            });
            // The three clicks show seven boxes in all, and each one starts with the common error
            // prefix.
            Assert.AreEqual(7, komunikaty.Count);
            foreach (string komunikat in komunikaty) StringAssert.StartsWith("Wystąpił błąd w czasie ", komunikat);
        }

        [Test]
        public void Pomoc_KlikniecieLogoOtwieraPomoc()
        {
            PictureBox logo = Pole<PictureBox>("logo_pictureBox");
            // PictureBox has no PerformClick, so the protected OnClick is raised directly, and the
            // help window is recognised by its title.
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            List<string> okna = ZamykajOkna(() => onClick.Invoke(logo, new object[] { EventArgs.Empty }));
            CollectionAssert.AreEqual(new[] { "Pomoc..." }, okna);
        }
    }
}
