using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace trial_expired.Tests
{
    /// <summary>
    /// The dialog's jobs, run through Form1 as the program shows it, on an install folder laid out
    /// in a temporary folder and named in a registry of the tests' own.
    /// </summary>
    public class Form1Tests
    {
        const string TrialLine = "Serial Number: Wersja Trial - zostało 0 z 30 uruchomień";
        static readonly Encoding Cp1250 = Encoding.GetEncoding(1250);

        static Form1Tests()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
        }

        /// <summary>
        /// Lays out an install folder, with license.txt only when a second line is given, and
        /// stores its path where Form1 reads it.
        /// </summary>
        static string LayOut(string line2)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "support"));
            File.WriteAllText(Path.Combine(folder, "support", "settings.dat"), "");
            if (line2 != null)
            {
                File.WriteAllText(Path.Combine(folder, "license.txt"),
                    "Kod zadania: 12AB 34CD 56EF\r\n" + line2 + "\r\nŻółć gęślą jaźń.\r\n", Cp1250);
            }
            Registry.SetValue("HKEY_LOCAL_MACHINE\\software\\madzicad", "path", folder);
            return folder;
        }

        /// <summary>
        /// Runs the action; a message box that it shows is read and closed by a timer. Returns the
        /// box's text, or null when none was shown.
        /// </summary>
        static string CloseMessageBox(Action action)
        {
            string text = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return text;
        }

        [Fact]
        public void Program_start_shows_Form1_and_ends_when_it_closes()
        {
            LayOut(TrialLine);
            string requestCode = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form1 form = Application.OpenForms.OfType<Form1>().FirstOrDefault();
                    if (form != null && requestCode == null)
                    {
                        requestCode = form.textbox_kod_zadania.Text;
                        form.Close();
                    }
                };
                timer.Start();
                trial_expired.My.MyApplication.Main(new string[0]);
            }
            Assert.Equal("12AB34CD56EF", requestCode);
        }

        [Theory]
        [InlineData(TrialLine, "Wersja Trial", "Wersja Trial - zostało 0 z 30 uruchomień")]
        [InlineData("Serial Number: AB12-CD34", "AB12-CD34", "Wersja zarejestrowana.")]
        public void Load_shows_the_request_code_and_the_trial_state(string line2, string serialBox, string stateLabel)
        {
            string folder = LayOut(line2);
            using (var form = new Form1())
            {
                form.Show();
                Assert.Equal("12AB34CD56EF", form.textbox_kod_zadania.Text);
                Assert.Equal(serialBox, form.textbox_serial_number.Text);
                Assert.Equal(stateLabel, form.liczba_uruchomien_label.Text);
                Assert.Contains(folder + "\\license.txt", form.Label3.Text);
            }
        }

        [Fact]
        public void Load_without_license_txt_reports_the_missing_file()
        {
            string folder = LayOut(null);
            using (var form = new Form1())
            {
                Assert.Equal("Nie znaleziono pliku " + folder + "\\license.txt", CloseMessageBox(form.Show));
                Assert.Equal("Błąd: Nie znaleziono pliku " + folder + "\\license.txt", form.textbox_kod_zadania.Text);
            }
        }

        [Fact]
        public void OK_writes_the_trimmed_serial_into_line_two_and_closes()
        {
            string file = Path.Combine(LayOut(TrialLine), "license.txt");
            string before = Cp1250.GetString(File.ReadAllBytes(file));
            using (var form = new Form1())
            {
                form.Show();
                form.textbox_serial_number.Text = "  AB12-CD34  ";
                Assert.StartsWith("Numer seryjny zapisano.", CloseMessageBox(form.OK_button.PerformClick));
                Assert.False(form.Visible);
            }
            Assert.Equal(before.Replace(TrialLine, "Serial Number: AB12-CD34"), Cp1250.GetString(File.ReadAllBytes(file)));
        }

        [Fact]
        public void OK_with_an_empty_box_closes_and_leaves_license_txt_as_it_was()
        {
            string file = Path.Combine(LayOut(TrialLine), "license.txt");
            byte[] before = File.ReadAllBytes(file);
            using (var form = new Form1())
            {
                form.Show();
                form.textbox_serial_number.Text = "";
                Assert.Null(CloseMessageBox(form.OK_button.PerformClick));
                Assert.False(form.Visible);
            }
            Assert.Equal(before, File.ReadAllBytes(file));
        }

        [Fact]
        public void Leaving_the_emptied_serial_box_refills_it()
        {
            LayOut(TrialLine);
            using (var form = new Form1())
            {
                form.Show();
                form.textbox_serial_number.Focus();
                form.textbox_serial_number.Text = "";
                form.OK_button.Focus();
                Assert.Equal("Wersja Trial", form.textbox_serial_number.Text);
            }
        }

        [Fact]
        public void Mouse_entering_the_credit_label_sets_its_tooltip()
        {
            LayOut(TrialLine);
            using (var form = new Form1())
            {
                form.Show();
                typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form.creditlabel, new object[] { EventArgs.Empty });
                Assert.Equal("Kliknij aby przejść na stronę www.cad-rysunek.example", form.ToolTip1.GetToolTip(form.creditlabel));
            }
        }
    }
}
