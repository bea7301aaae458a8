using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace PelveVia.Ui
{
    /// <summary>
    /// Okno główne: pokazuje zawartości (AbstractContent) w zakładkach zatytułowanych CaptionOnTab.
    /// </summary>
    public class AbstractMainForm : Form
    {
        private static AbstractMainForm _mainForm;
        private TabControl _uiZawartosci;

        public AbstractMainForm()
        {
            _mainForm = this;
            _uiZawartosci = new TabControl();
            _uiZawartosci.Dock = DockStyle.Fill;
            _uiZawartosci.ShowToolTips = true;
            _uiZawartosci.SelectedIndexChanged += new EventHandler(_uiZawartosci_SelectedIndexChanged);
            this.Controls.Add(_uiZawartosci);
        }

        /// <summary>
        /// Po zmianie wybranej zakładki każda zawartość dowiaduje się, czy jest teraz widoczna; wybrana na końcu,
        /// gdy żadna inna nie jest już aktywna (dwie aktywne listy odświeżałyby się naprzemiennie na zmianę daty słownika).
        /// </summary>
        private void _uiZawartosci_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (TabPage p in _uiZawartosci.TabPages.Cast<TabPage>().OrderBy(t => t == _uiZawartosci.SelectedTab))
                foreach (Control c in p.Controls)
                    if (c is AbstractContent)
                        ZawartoscWidoczna((AbstractContent)c, p == _uiZawartosci.SelectedTab);
        }

        /// <summary>
        /// Zawartość w wybranej zakładce (widoczna) albo nie (w innej zakładce, zamknięta).
        /// </summary>
        protected virtual void ZawartoscWidoczna(AbstractContent content, bool widoczna)
        {
        }

        /// <summary>
        /// Okno główne programu (ostatnio utworzone).
        /// </summary>
        public static AbstractMainForm MainForm
        {
            get { return _mainForm; }
        }

        /// <summary>
        /// Pokazuje zawartość w nowej zakładce albo przechodzi do zakładki, w której już jest.
        /// </summary>
        public void ShowContent(AbstractContent content)
        {
            foreach (TabPage p in _uiZawartosci.TabPages)
            {
                if (p.Controls.Contains(content))
                {
                    _uiZawartosci.SelectedTab = p;
                    return;
                }
            }

            TabPage page = new TabPage(content.CaptionOnTab);
            page.ToolTipText = content.Caption;
            content.Dock = DockStyle.Fill;
            page.Controls.Add(content);
            content.CaptionOnTabChanged += delegate { page.Text = content.CaptionOnTab; };
            content.CaptionChanged += delegate { page.ToolTipText = content.Caption; };
            content.Disposed += delegate { ZawartoscWidoczna(content, false); };
            _uiZawartosci.TabPages.Add(page);
            _uiZawartosci.SelectedTab = page;
        }

        /// <summary>
        /// Zamknięcie okna zamyka wszystkie zawartości; gdy któraś odmówi, okno zostaje.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel)
                return;
            foreach (TabPage page in new ArrayList(_uiZawartosci.TabPages))
            {
                foreach (Control c in page.Controls)
                {
                    AbstractContent content = c as AbstractContent;
                    if (content != null)
                    {
                        content.Close();
                        break;
                    }
                }
            }
            if (_uiZawartosci.TabPages.Count > 0)
                e.Cancel = true;
        }
    }
}
