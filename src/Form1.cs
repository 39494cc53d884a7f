using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using Microsoft.VisualBasic;

namespace trial_expired
{
    /// <summary>
    /// This marks the class as designer code, so control fields are wired through the properties
    /// below.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// This owns the ToolTip and any other non-control components, and is disposed with the
        /// form.
        /// </summary>
        System.ComponentModel.IContainer components;
        string madzicad_path;
        string[] license_lines;
        string license;

        #region "Konstrukcja/Destrukcja"

        /// <summary>
        /// The form is a dialog whose controls are built in InitializeComponent and filled from the
        /// licence file on Load.
        /// </summary>
        public Form1()
        {
            // This reads the install folder from the registry. Every file path in this form is
            // built on it.
            madzicad_path = Microsoft.VisualBasic.
                CompilerServices.Conversions.ToString(
                trial_expired.My.MyProject.Computer.Registry.
                GetValue("HKEY_LOCAL_MACHINE\\software\\madzicad","path",null));
            // The handler is attached here but only runs when the form is first shown, after
            // InitializeComponent has created the controls it uses.
            this.Load += new System.EventHandler(this.Form1_Load);
            InitializeComponent();
        }
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The components are released only when disposing. Controls in Controls are
                // disposed by the base class.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // This is in a finally block, so base disposal always runs even if disposing a
                // component throws.
                base.Dispose(disposing);
            }
        }

        #endregion

        #region "Ustawienia kontrolek"

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.textbox_kod_zadania = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.OK_button = new System.Windows.Forms.Button();
            this.LinkLabel1 = new System.Windows.Forms.LinkLabel();
            this.Label3 = new System.Windows.Forms.Label();
            this.liczba_uruchomien_label = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.textbox_serial_number = new System.Windows.Forms.TextBox();
            this.creditlabel = new System.Windows.Forms.Label();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            //
            //PictureBox1
            //
            this.PictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
            this.PictureBox1.Location = new System.Drawing.Point(12, 12);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(92, 289);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBox1.TabIndex = 0;
            this.PictureBox1.TabStop = false;
            //
            //textbox_kod_zadania
            //
            this.textbox_kod_zadania.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textbox_kod_zadania.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textbox_kod_zadania.Location = new System.Drawing.Point(108, 118);
            this.textbox_kod_zadania.Name = "textbox_kod_zadania";
            this.textbox_kod_zadania.ReadOnly = true;
            this.textbox_kod_zadania.Size = new System.Drawing.Size(688, 22);
            this.textbox_kod_zadania.TabIndex = 4;
            this.textbox_kod_zadania.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Label1.Location = new System.Drawing.Point(139, 152);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(0, 20);
            this.Label1.TabIndex = 3;
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Label2.Location = new System.Drawing.Point(110, 49);
            this.Label2.MaximumSize = new System.Drawing.Size(700, 0);
            this.Label2.MinimumSize = new System.Drawing.Size(700, 30);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(700, 40);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "Jeśli MadziCAD ci się podoba i chciałbyś otrzymać klucz aktywujący pełna wersję wyśli" +
            "j wygenerowany poniżej kod na adres <licencje@cad-rysunek.example>, lub wejdź na strone:" +
            "\r\n";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //OK_button
            //
            this.OK_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.OK_button.Location = new System.Drawing.Point(394, 251);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new System.Drawing.Size(150, 40);
            this.OK_button.TabIndex = 2;
            this.OK_button.Text = "OK";
            this.OK_button.UseVisualStyleBackColor = true;
            //
            //LinkLabel1
            //
            this.LinkLabel1.AutoSize = true;
            this.LinkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LinkLabel1.Location = new System.Drawing.Point(206, 92);
            this.LinkLabel1.MinimumSize = new System.Drawing.Size(500, 20);
            this.LinkLabel1.Name = "LinkLabel1";
            this.LinkLabel1.Size = new System.Drawing.Size(500, 20);
            this.LinkLabel1.TabIndex = 103;
            this.LinkLabel1.TabStop = true;
            this.LinkLabel1.Text = "www";
            this.LinkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //Label3
            //
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Label3.Location = new System.Drawing.Point(104, 146);
            this.Label3.MaximumSize = new System.Drawing.Size(700, 0);
            this.Label3.MinimumSize = new System.Drawing.Size(700, 30);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(700, 30);
            this.Label3.TabIndex = 3;
            this.Label3.Text = "Ten numer jest również zapisany w pliku: madzicad_path\\license.txt";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //liczba_uruchomien_label
            //
            this.liczba_uruchomien_label.AutoSize = true;
            this.liczba_uruchomien_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.liczba_uruchomien_label.Location = new System.Drawing.Point(104, 16);
            this.liczba_uruchomien_label.MaximumSize = new System.Drawing.Size(688, 0);
            this.liczba_uruchomien_label.MinimumSize = new System.Drawing.Size(688, 30);
            this.liczba_uruchomien_label.Name = "liczba_uruchomien_label";
            this.liczba_uruchomien_label.Size = new System.Drawing.Size(688, 30);
            this.liczba_uruchomien_label.TabIndex = 3;
            this.liczba_uruchomien_label.Text = "liczba uruchomien";
            this.liczba_uruchomien_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //Label5
            //
            this.Label5.AutoSize = true;
            this.Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Label5.Location = new System.Drawing.Point(104, 187);
            this.Label5.MaximumSize = new System.Drawing.Size(700, 0);
            this.Label5.MinimumSize = new System.Drawing.Size(450, 30);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(450, 30);
            this.Label5.TabIndex = 3;
            this.Label5.Text = "Jeżeli masz juz numer seryjny wpisz go w pole obok:";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //textbox_serial_number
            //
            this.textbox_serial_number.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textbox_serial_number.Location = new System.Drawing.Point(560, 189);
            this.textbox_serial_number.Name = "textbox_serial_number";
            this.textbox_serial_number.Size = new System.Drawing.Size(236, 26);
            this.textbox_serial_number.TabIndex = 3;
            this.textbox_serial_number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //creditlabel
            //
            this.creditlabel.AutoSize = true;
            this.creditlabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.creditlabel.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.creditlabel.Location = new System.Drawing.Point(677, 1);
            this.creditlabel.Name = "creditlabel";
            this.creditlabel.Size = new System.Drawing.Size(136, 13);
            this.creditlabel.TabIndex = 104;
            this.creditlabel.Text = "(c) Jan Nowak 2007-2008 ";
            //
            //ToolTip1
            //
            this.ToolTip1.AutoPopDelay = 5000;
            this.ToolTip1.InitialDelay = 10;
            this.ToolTip1.ReshowDelay = 100;
            this.ToolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            //
            //Form1
            //
            this.AcceptButton = this.OK_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 317);
            this.Controls.Add(this.creditlabel);
            this.Controls.Add(this.textbox_serial_number);
            this.Controls.Add(this.textbox_kod_zadania);
            this.Controls.Add(this.LinkLabel1);
            this.Controls.Add(this.OK_button);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.liczba_uruchomien_label);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.PictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MadziCAD";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        [System.Runtime.CompilerServices.AccessedThroughProperty("PictureBox1")]
        System.Windows.Forms.PictureBox _PictureBox1;

        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _PictureBox1; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _PictureBox1 = value; }
        }
        [System.Runtime.CompilerServices.AccessedThroughProperty("textbox_kod_zadania")]
        System.Windows.Forms.TextBox _textbox_kod_zadania;

        internal virtual System.Windows.Forms.TextBox textbox_kod_zadania
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _textbox_kod_zadania; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _textbox_kod_zadania = value; }
        }
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        System.Windows.Forms.Label _Label1;

        internal virtual System.Windows.Forms.Label Label1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label1; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label2")]
        System.Windows.Forms.Label _Label2;

        internal virtual System.Windows.Forms.Label Label2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label2; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }
        [System.Runtime.CompilerServices.AccessedThroughProperty("OK_button")]
        System.Windows.Forms.Button _OK_button;

        internal virtual System.Windows.Forms.Button OK_button
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _OK_button; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate for the same method and target counts as equal, so -= detaches
                // the handler that an earlier assignment added. Reassigning the control moves the
                // Click handler to the new button.
                EventHandler eventHandler = new System.EventHandler(OK_button_Click);
                if (_OK_button != null)
                {
                    _OK_button.Click -= eventHandler;
                }

                _OK_button = value;
                if (_OK_button != null)
                {
                    _OK_button.Click += eventHandler;
                }
            }
        }
        [System.Runtime.CompilerServices.AccessedThroughProperty("LinkLabel1")]
        System.Windows.Forms.LinkLabel _LinkLabel1;

        internal virtual System.Windows.Forms.LinkLabel LinkLabel1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _LinkLabel1; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _LinkLabel1 = value; }
        }
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label3")]
        System.Windows.Forms.Label _Label3;

        internal virtual System.Windows.Forms.Label Label3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label3; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label3 = value; }
        }
        [System.Runtime.CompilerServices.AccessedThroughProperty("liczba_uruchomien_label")]
        System.Windows.Forms.Label _liczba_uruchomien_label;

        internal virtual System.Windows.Forms.Label liczba_uruchomien_label
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _liczba_uruchomien_label; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _liczba_uruchomien_label = value; }
        }
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label5")]
        System.Windows.Forms.Label _Label5;

        internal virtual System.Windows.Forms.Label Label5
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label5; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label5 = value; }
        }
        [System.Runtime.CompilerServices.AccessedThroughProperty("textbox_serial_number")]
        System.Windows.Forms.TextBox _textbox_serial_number;

        internal virtual System.Windows.Forms.TextBox textbox_serial_number
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _textbox_serial_number; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // As with OK_button, assigning a new text box moves the LostFocus handler.
                EventHandler eventHandler = new System.EventHandler(textbox_serial_number_LostFocus);
                if (_textbox_serial_number != null)
                {
                    _textbox_serial_number.LostFocus -= eventHandler;
                }

                _textbox_serial_number = value;
                if (_textbox_serial_number != null)
                {
                    _textbox_serial_number.LostFocus += eventHandler;
                }
            }
        }
        [System.Runtime.CompilerServices.AccessedThroughProperty("creditlabel")]
        System.Windows.Forms.Label _creditlabel;

        internal virtual System.Windows.Forms.Label creditlabel
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _creditlabel; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Both handlers move together whenever the label is reassigned.
                EventHandler eventHandler = new System.EventHandler(creditlabel_MouseEnter);
                EventHandler eventHandler1 = new System.EventHandler(creditlabel_Click);
                if (_creditlabel != null)
                {
                    _creditlabel.MouseEnter -= eventHandler;
                    _creditlabel.Click -= eventHandler1;
                }

                _creditlabel = value;
                if (_creditlabel != null)
                {
                    _creditlabel.MouseEnter += eventHandler;
                    _creditlabel.Click += eventHandler1;
                }
            }
        }
        [System.Runtime.CompilerServices.AccessedThroughProperty("ToolTip1")]
        System.Windows.Forms.ToolTip _ToolTip1;

        internal virtual System.Windows.Forms.ToolTip ToolTip1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _ToolTip1; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _ToolTip1 = value; }
        }

        #endregion

        #region "Zdarzenia"

        /// <summary>
        /// This fills the dialog from license.txt. The first line gives the request code and the
        /// second line gives the serial number or the trial status.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // This resets the Visual Basic Err object before the guarded block, the same as in
            // OK_button_Click.
            global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

            try
            {
                string file_settings = trial_expired.My.MyProject.Computer.FileSystem.
                    ReadAllText(madzicad_path + "\\support\\settings.dat",
                    System.Text.Encoding.GetEncoding(1250));
                // Code page 1250 is the Central European Windows encoding the files are read in.
                string[] wiersze = Strings.Split(file_settings, "\r\n", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                LinkLabel1.Text = "www.cad-rysunek.example";
                Label3.Text = "Ten numer jest również zapisany w pliku: " + madzicad_path + "\\license.txt ";

                license = trial_expired.My.MyProject.Computer.FileSystem.
                    ReadAllText(madzicad_path + "\\license.txt",
                   System.Text.Encoding.GetEncoding(1250));
                // Element 0 holds the request code and element 1 the serial line. The other
                // elements are kept so they can be written back unchanged.
                license_lines = Strings.Split(license, "\r\n", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                // Drops the first 13 characters of the first line, then all spaces, so only the
                // request code itself is shown. A first line shorter than 13 characters throws and
                // ends up in the catch below.
                textbox_kod_zadania.Text = license_lines[0].Substring(13);
                textbox_kod_zadania.Text = Strings.Replace(textbox_kod_zadania.Text, " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                // "Serial Number: " is 15 characters, the same prefix OK_button_Click writes back,
                // so this skips it. A missing second line or a shorter one throws here.
                string serial_number = license_lines[1].Substring(15);
                // Any text starting with "Wersja" means no serial has been saved yet. "Wersja
                // Trial" is 12 characters, so only that part goes into the box, and the whole
                // line, run count included, goes to the label.
                if (serial_number.StartsWith("Wersja", StringComparison.Ordinal))
                {
                    this.textbox_serial_number.Text = serial_number.Substring(0, 12);
                    this.liczba_uruchomien_label.Text = serial_number;
                }
                else
                {
                    // Anything else is taken to be a saved serial number.
                    this.textbox_serial_number.Text = serial_number;
                    this.liczba_uruchomien_label.Text = "Wersja zarejestrowana.";
                }


            }
            catch (Exception ex)
            {
                // This keeps the Visual Basic Err object in step with the exception and clears it
                // again below.
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                // Every exception in the block ends here, whatever its cause, with the same
                // file-not-found text.
                this.textbox_kod_zadania.Text = "Błąd: Nie znaleziono pliku " + madzicad_path + "\\license.txt";
                MessageBox.Show("Nie znaleziono pliku " + madzicad_path + "\\license.txt",

                    "MadziCAD Błąd!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// This saves a typed serial number into the second line of license.txt and always closes
        /// the dialog.
        /// </summary>
        private void OK_button_Click(object sender, System.EventArgs e)
        {
            global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

            try
            {
                // Upewnij się ze nie ma żadnych spacji na końcu
                this.textbox_serial_number.Text = textbox_serial_number.Text.Trim(' ');
                // An empty box falls back to the "Wersja Trial" marker, which the next test treats
                // as "nothing to save".
                if (this.textbox_serial_number.Text == "")
                {
                    this.textbox_serial_number.Text = "Wersja Trial";
                }

                if (this.textbox_serial_number.Text != "Wersja Trial")
                {
                    // Only the second line is replaced. Joining with the same "\r\n" used by the
                    // split keeps every other line, and any trailing empty line, as it was.
                    license_lines[1] = "Serial Number: " + textbox_serial_number.Text.Trim(' ');
                    license = string.Join("\r\n", license_lines);
                    // Code page 1250 must match the encoding used when reading, or the Polish
                    // characters in the other lines would change. Passing false overwrites the
                    // file instead of appending.
                    trial_expired.My.MyProject.Computer.FileSystem.
                        WriteAllText(madzicad_path + "\\license.txt",
                        license, false, System.Text.Encoding.GetEncoding(1250));
                    MessageBox.Show("Numer seryjny zapisano.\r\nUruchom ponownie MadziCADa.",
                                 "MadziCAD", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    this.Close();
                }
                this.textbox_serial_number.Text = "Wersja Trial";

                this.Close();
            }
            catch (Exception ex)
            {
                // Any failure here, a failed write included, closes the dialog without a message.
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                this.textbox_serial_number.Text = "Wersja Trial";
                this.Close();
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

        }

        /// <summary>
        /// The empty box is refilled on leaving it, so it never stays blank between edits.
        /// </summary>
        private void textbox_serial_number_LostFocus(object sender, System.EventArgs e)
        {
            if (this.textbox_serial_number.Text == "")
            {
                this.textbox_serial_number.Text = "Wersja Trial";
            }
        }

        private void creditlabel_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.cad-rysunek.example");
        }

        private void creditlabel_MouseEnter(object sender, System.EventArgs e)
        {
            // The tooltip is set again on every MouseEnter. Setting it again replaces the text
            // rather than adding another one.
            this.ToolTip1.SetToolTip(this.creditlabel, "Kliknij aby przejść na stronę www.cad-rysunek.example");
        }
        #endregion
    }
}
