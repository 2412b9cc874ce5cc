// Stand-in for the thermal-printer buffer, the device on the serial port that Form1 configures
// (hardware that no machine here has). It runs behind a socat pty, reading the program's bytes on
// its standard input and answering on its standard output. It takes the frames of the device's
// protocol (0, 255, the command, then its body), keeps the header, footer, terminal number and
// clock in memory, and prints each frame it takes, decoded, on its standard error.
// With --odmawiaj it refuses every frame, so that tests reach the program's refusal branches.
using System;
using System.IO;

namespace DrukarkaTermiczna_1.Stubs
{
    static class Bufor
    {
        static Stream wejscie;
        static Stream wyjscie;
        static string naglowek = "";
        static string stopka = "";
        static byte terminal;
        static DateTime zegar = DateTime.Now;

        static void Main(string[] args)
        {
            bool odmawiaj = Array.IndexOf(args, "--odmawiaj") >= 0;
            wejscie = Console.OpenStandardInput();
            wyjscie = Console.OpenStandardOutput();
            int poprzedni = -1, bajt;
            while ((bajt = wejscie.ReadByte()) >= 0)
            {
                // Bytes before 0, 255 belong to no frame and are skipped.
                if (poprzedni != 0 || bajt != 255) { poprzedni = bajt; continue; }
                poprzedni = -1;
                int rozkaz = Czytaj();
                byte[] odpowiedz;
                try { odpowiedz = Wykonaj(rozkaz, odmawiaj); }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("rozkaz " + rozkaz + " odrzucony: " + ex.Message);
                    odpowiedz = new byte[] { 1 };
                }
                wyjscie.Write(odpowiedz, 0, odpowiedz.Length);
                wyjscie.Flush();
            }
        }

        static byte Czytaj()
        {
            int bajt = wejscie.ReadByte();
            if (bajt < 0) Environment.Exit(0);
            return (byte)bajt;
        }

        /// <summary>Reads the body of one frame and returns the answer; throws on a frame it cannot take.</summary>
        static byte[] Wykonaj(int rozkaz, bool odmawiaj)
        {
            if (rozkaz == 18 || rozkaz == 19 || rozkaz == 20)
            {
                if (odmawiaj) throw new FormatException("odmowa");
                Console.Error.WriteLine("rozkaz " + rozkaz + " odczyt");
                if (rozkaz == 20) return new byte[] { terminal };
                string tekst = (rozkaz == 18 ? naglowek : stopka) + "\0";
                byte[] bajty = new byte[tekst.Length];
                for (int i = 0; i < tekst.Length; i++) bajty[i] = (byte)tekst[i];
                return bajty;
            }
            if (rozkaz == 2 || rozkaz == 3)
            {
                string tekst = "";
                byte znak;
                while ((znak = Czytaj()) != 0) tekst += (char)znak;
                if (odmawiaj) throw new FormatException("odmowa");
                if (rozkaz == 2) naglowek = tekst; else stopka = tekst;
                Console.Error.WriteLine("rozkaz " + rozkaz + (rozkaz == 2 ? " naglowek: " : " stopka: ") + tekst.Replace("\r", "\\r").Replace("\n", "\\n"));
                return new byte[] { 0 };
            }
            if (rozkaz == 1)
            {
                byte[] b = new byte[7];
                for (int i = 0; i < b.Length; i++) b[i] = Czytaj();
                Koniec(b[6], odmawiaj);
                zegar = new DateTime(2000 + b[5], Bcd(b[4] & 0x1F), Bcd(b[3] & 0x3F), Bcd(b[2]), Bcd(b[1]), Bcd(b[0]));
                Console.Error.WriteLine("rozkaz 1 zegar: " + zegar.ToString("yyyy-MM-dd HH:mm:ss") + ", dzien tygodnia " + (b[4] >> 5) + ", bity roku " + (b[3] >> 6));
                return new byte[] { 0 };
            }
            if (rozkaz == 4)
            {
                byte numer = Czytaj();
                Koniec(Czytaj(), odmawiaj);
                terminal = numer;
                Console.Error.WriteLine("rozkaz 4 terminal: " + terminal);
                return new byte[] { 0 };
            }
            throw new FormatException("nieznany rozkaz");
        }

        static void Koniec(byte bajt, bool odmawiaj)
        {
            if (bajt != 254) throw new FormatException("bledny bajt konca " + bajt);
            if (odmawiaj) throw new FormatException("odmowa");
        }

        static int Bcd(int bajt)
        {
            if ((bajt >> 4) > 9 || (bajt & 0x0F) > 9) throw new FormatException("cyfra BCD ponad 9");
            return (bajt >> 4) * 10 + (bajt & 0x0F);
        }
    }
}
