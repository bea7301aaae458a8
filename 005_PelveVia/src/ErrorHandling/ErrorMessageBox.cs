/*
 * Shows an exception in a modal window built in code, and can pass a prefilled error report to the
 * default mail client through a mailto link. The static properties set the sender, contact,
 * destination address, window icon and whether the send button appears, and every later Show call
 * uses them. The dialog shows the exception message at the top and the full ex.ToString() text in
 * a read-only box, with the buttons at the bottom.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace PelveVia.ErrorHandling
{
    /// <summary>
    /// Okno błędu programu: komunikat, szczegóły wyjątku i (gdy nie ukryty) przycisk wysłania zgłoszenia
    /// pocztą na DestinationEmail, podpisanego From i Contact.
    /// </summary>
    public class ErrorMessageBox
    {
        private static string _contact = "";
        private static string _destinationEmail = "";
        private static string _from = "";
        private static Icon _windowIcon;
        private static bool _hideSendButton = false;

        public static string Contact { get { return _contact; } set { _contact = value; } }
        public static string DestinationEmail { get { return _destinationEmail; } set { _destinationEmail = value; } }
        public static string From { get { return _from; } set { _from = value; } }
        public static Icon WindowIcon { get { return _windowIcon; } set { _windowIcon = value; } }
        public static bool HideSendButton { get { return _hideSendButton; } set { _hideSendButton = value; } }

        /// <summary>
        /// Pokazuje błąd w oknie modalnym.
        /// </summary>
        public static void Show(Exception ex)
        {
            // Disposing the form after ShowDialog returns also disposes the controls added to it.
            using (Form form = new Form())
            {
                form.Text = "Błąd programu";
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ClientSize = new Size(520, 320);
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                if (_windowIcon != null)
                    form.Icon = _windowIcon;

                Label komunikat = new Label();
                komunikat.Dock = DockStyle.Top;
                komunikat.Height = 48;
                komunikat.Padding = new Padding(8);
                komunikat.Text = ex.Message;

                TextBox szczegoly = new TextBox();
                szczegoly.Dock = DockStyle.Fill;
                szczegoly.Multiline = true;
                szczegoly.ReadOnly = true;
                szczegoly.ScrollBars = ScrollBars.Both;
                szczegoly.Text = ex.ToString();

                FlowLayoutPanel przyciski = new FlowLayoutPanel();
                przyciski.Dock = DockStyle.Bottom;
                przyciski.Height = 36;
                // Right-to-left flow puts OK at the right edge, with the send button to its left.
                przyciski.FlowDirection = FlowDirection.RightToLeft;

                Button ok = new Button();
                ok.Text = "OK";
                // Setting DialogResult closes the modal window on click, and AcceptButton makes
                // Enter press it.
                ok.DialogResult = DialogResult.OK;
                przyciski.Controls.Add(ok);
                form.AcceptButton = ok;

                if (!_hideSendButton)
                {
                    Button wyslij = new Button();
                    wyslij.Text = "Wyślij";
                    // Sending does not close the window, so the user can still read the details or
                    // press OK.
                    wyslij.Click += delegate { Wyslij(ex); };
                    przyciski.Controls.Add(wyslij);
                }

                // WinForms docks controls in reverse order of addition, so the top label and the
                // button panel take their edges first and the details box, added first, fills what
                // is left.
                form.Controls.Add(szczegoly);
                form.Controls.Add(przyciski);
                form.Controls.Add(komunikat);
                form.ShowDialog();
            }
        }

        private static void Wyslij(Exception ex)
        {
            string body = string.Format("Od: {0}\r\nKontakt: {1}\r\n\r\n{2}", _from, _contact, ex);
            // The subject and body are escaped with Uri.EscapeDataString, while the destination
            // address is inserted as given.
            string mailto = string.Format("mailto:{0}?subject={1}&body={2}", _destinationEmail,
                Uri.EscapeDataString("Zgłoszenie błędu: " + ex.Message), Uri.EscapeDataString(body));
            try
            {
                // Starting a mailto URI goes through the shell's handler, and a failure here is
                // shown in a message box instead of being thrown.
                Process.Start(mailto);
            }
            catch (Exception e)
            {
                MessageBox.Show("Nie udało się otworzyć programu pocztowego: " + e.Message, "Błąd programu");
            }
        }
    }
}
