/*
 * Hosts a home-page panel that shows a news feed in an embedded browser, or shows a local
 * requirements page when the system check fails. The constructor or PokazNewsy calls Czytaj, which
 * captures the UI context and runs CzytajRSS on a background thread. That thread shows a loading
 * page, calls WczytajLink to download the feed and render it into HTML, then passes the result
 * back to the UI thread with Send. The rendered HTML and the parsed XML are cached in static
 * dictionaries keyed by feed URL, so every instance shares them under one static lock.
 * KontrolujNewsy switches between the browser and a background image.
 */
namespace Widok.Common
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;
    using System.Drawing;
    using System.Web;
    using System.Xml;
    using System.Globalization;
    using System.Threading;
    using System.Diagnostics;
    using Janus.Windows.UI.Dock;
    using Resources;
    using Model.Common;


	public class BestiaStronaDomowaContentUI : BestiaStronaDomowaContent
	{
        /// <summary>
        /// Rendered HTML for each feed URL. It is read and written only under lockThis. While an
        /// entry exists, WczytajLink skips the download; PokazNewsy clears every entry to force a
        /// fresh load.
        /// </summary>
        static Dictionary<string, string> _aktualnosci = new Dictionary<string, string>();
        /// <summary>
        /// Parsed feed document for each URL. It is replaced on each fresh load, and PokazNewsy
        /// does not clear it.
        /// </summary>
        static Dictionary<string, XmlDocument> _aktualnosciXml = new Dictionary<string, XmlDocument>();
        /// <summary>
        /// Guards both caches. WczytajLink holds it for the whole download, so loads of any URLs
        /// run one after another.
        /// </summary>
        static object lockThis = new object();
        /// <summary>
        /// Set in Czytaj and used by CzytajRSS to run browser updates on the UI thread from its
        /// worker thread.
        /// </summary>
        private SynchronizationContext _kontekstUI;

        private GroupBox groupBox1;
        private BestiaUIButton _uiZamknij;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar2;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar2;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar2;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar2;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar3;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar3;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar3;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar3;
        private System.ComponentModel.IContainer components;
        private WebBrowser webBrowser1;
        private PictureBox BackGround;

        public string RSSLink
        {
            get;
            set;
        }
        public BestiaStronaDomowaContentUI() : base()
		{
			InitializeComponent();
            _uiZamknij.Icon = IconManager.GetIcon("ZAMKNIJ.ICO");
            // When the requirements check fails, no news is loaded and the browser fills the
            // control with Wymagania.html from the executable's folder.
            if (new Model.Common.Wymagania().SprawdzCzySystemSpelniaWymagania(true))
            {
                // The feed is fetched only while the main form reports the news as unread;
                // otherwise the background image is shown at once.
                if (!Bestia.MainForm.CzyPrzeczytanoAktualnosci)
                {
                    RSSLink = "http://news.example/feed/";
                    Czytaj();
                }
                else
                {
                    KontrolujNewsy(false);
                }
            }
            else
            {
                webBrowser1.Dock = DockStyle.Fill;
                string settingsFileName = "Wymagania.html";
                string settingsFileNamePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), settingsFileName);
                webBrowser1.Navigate(settingsFileNamePath);
            }
        }

        public void PokazNewsy()
        {
            // Shows the panel first, then empties the HTML cache so the following load downloads
            // the feed instead of reusing the cached text.
            KontrolujNewsy(true);
            lock (lockThis)
            {
                _aktualnosci.Clear();
            }
            RSSLink = "http://news.example/feed/";
            Czytaj();
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
                webBrowser1.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._uiZamknij = new BestiaUIButton();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar3 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar3 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar3 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar3 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.BackGround = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackGround)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this._uiZamknij);
            this.groupBox1.Location = new System.Drawing.Point(8, 192);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(926, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // _uiZamknij
            // 
            this._uiZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._uiZamknij.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiZamknij.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiZamknij.FlatBorderColor = System.Drawing.Color.FromArgb(90, 106, 116);
            this._uiZamknij.Location = new System.Drawing.Point(838, 16);
            this._uiZamknij.Name = "_uiZamknij";
            this._uiZamknij.ShowFocusRectangle = false;
            this._uiZamknij.Size = new System.Drawing.Size(75, 23);
            this._uiZamknij.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this._uiZamknij.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this._uiZamknij.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiZamknij.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiZamknij.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiZamknij.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiZamknij.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiZamknij.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this._uiZamknij.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiZamknij.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this._uiZamknij.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this._uiZamknij.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiZamknij.TabIndex = 0;
            this._uiZamknij.Text = "Zamknij";
            this._uiZamknij.UseThemes = false;
            this._uiZamknij.Click += new System.EventHandler(this._uiZamknij_Click);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(448, 0);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar2
            // 
            this.TopRebar2.CommandManager = this.uiCommandManager;
            this.TopRebar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar2.Location = new System.Drawing.Point(0, 0);
            this.TopRebar2.Name = "TopRebar2";
            this.TopRebar2.Size = new System.Drawing.Size(942, 0);
            // 
            // BottomRebar2
            // 
            this.BottomRebar2.CommandManager = this.uiCommandManager;
            this.BottomRebar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar2.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar2.Name = "BottomRebar2";
            this.BottomRebar2.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar2
            // 
            this.LeftRebar2.CommandManager = this.uiCommandManager;
            this.LeftRebar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar2.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar2.Name = "LeftRebar2";
            this.LeftRebar2.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar2
            // 
            this.RightRebar2.CommandManager = this.uiCommandManager;
            this.RightRebar2.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar2.Location = new System.Drawing.Point(0, 0);
            this.RightRebar2.Name = "RightRebar2";
            this.RightRebar2.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar3
            // 
            this.TopRebar3.CommandManager = this.uiCommandManager;
            this.TopRebar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar3.Location = new System.Drawing.Point(0, 0);
            this.TopRebar3.Name = "TopRebar3";
            this.TopRebar3.Size = new System.Drawing.Size(942, 0);
            // 
            // BottomRebar3
            // 
            this.BottomRebar3.CommandManager = this.uiCommandManager;
            this.BottomRebar3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar3.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar3.Name = "BottomRebar3";
            this.BottomRebar3.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar3
            // 
            this.LeftRebar3.CommandManager = this.uiCommandManager;
            this.LeftRebar3.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar3.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar3.Name = "LeftRebar3";
            this.LeftRebar3.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar3
            // 
            this.RightRebar3.CommandManager = this.uiCommandManager;
            this.RightRebar3.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar3.Location = new System.Drawing.Point(0, 0);
            this.RightRebar3.Name = "RightRebar3";
            this.RightRebar3.Size = new System.Drawing.Size(0, 0);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.webBrowser1.Location = new System.Drawing.Point(8, 4);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(873, 182);
            this.webBrowser1.TabIndex = 1;
            // 
            // BackGround
            // 
            this.BackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackGround.Location = new System.Drawing.Point(0, 0);
            this.BackGround.Name = "BackGround";
            this.BackGround.Size = new System.Drawing.Size(942, 248);
            this.BackGround.TabIndex = 4;
            this.BackGround.TabStop = false;
            // 
            // BestiaStronaDomowaContentUI
            // 
            this.Caption = "O programie...";
            this.CaptionOnTab = "O programie...";
            this.BackColor = System.Drawing.Color.FromArgb(222, 227, 237);
            this.Controls.Add(this.BackGround);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.TopRebar3);
            this.Controls.Add(this.TopRebar2);
            this.Controls.Add(this.groupBox1);
            this.Name = "BestiaStronaDomowaContentUI";
            this.Size = new System.Drawing.Size(942, 248);
            this.Controls.SetChildIndex(this.BackGround, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.TopRebar2, 0);
            this.Controls.SetChildIndex(this.TopRebar3, 0);
            this.Controls.SetChildIndex(this.webBrowser1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackGround)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public void SprawdzCzyPrzeczytanoAktualnosci()
        {
            // Hides the panel only while the read flag is set and the browser is still visible, so
            // calls after hiding do nothing.
            if ((Bestia.MainForm.CzyPrzeczytanoAktualnosci) && (webBrowser1.Visible))
            {
                KontrolujNewsy(false);
            }
        }

        /// <summary>
        /// True shows the browser and close button and hides the background; false does the
        /// reverse. The background image is chosen by licence unit type on every call. The read
        /// flag becomes the opposite of wlacz, so the news counts as unread while it is shown.
        /// </summary>
        public void KontrolujNewsy(bool wlacz)
        {
            webBrowser1.Visible = wlacz;
            BackGround.Visible = !wlacz;
            groupBox1.Visible = wlacz;

            if (Model.Common.Licencja.Instance.TypJednostki == Model.Common.Licencja.TypJednostkiEnum.SoltenorBestia)
            {
                BackGround.Image = IconManager.GetImage("background_sjobestia2.jpg");
            }
            else
            {
                BackGround.Image = IconManager.GetImage("background_bestia2.gif");
            }
            Bestia.MainForm.CzyPrzeczytanoAktualnosci = !wlacz;
        }

        public void Czytaj()
        {
            // SynchronizationContext.Current belongs to the calling thread and would not be
            // available on the worker, so it is captured here. A new WinForms context is used if
            // none is installed.
            _kontekstUI = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
            Thread t = new Thread(CzytajRSS);
            t.IsBackground = true;
            t.Start();
        }

        private void _uiZamknij_Click(object sender, EventArgs e)
        {
            KontrolujNewsy(false);
        }

        /// <summary>
        /// Starts a thread that only fills the cache for the URL and touches no UI, so a later
        /// Czytaj for that URL finds the HTML ready.
        /// </summary>
        public static void WczytajLinkAsynchronicznie(string rssLink)
        {
            Thread t = new Thread(WczytajLink);
            t.Start(rssLink);
        }

        private void UstawWczytywanieStrony()
        {
            string getRequest = @"<html xmlns=""http://www.w3.org/1999/xhtml"" xml:lang=""pl"" lang=""pl"">
<head>
<style>
body {font-family:""Segoe UI"", ""Trebuchet MS"", Arial, Helvetica, sans-serif;font-size:12px;line-height:18px;margin:0;padding:0;background-color: #dee3ed;}
.loader {width:300px;margin:0 auto;padding:100px 0;text-align:center;}
</style>
</head><body>

<div class=""loader"">Trwa wczytywanie aktualności...<br/><br/></div>
    
</body></html>";
            webBrowser1.DocumentText = getRequest;
        }

        private void UstaBrakDostepuDoStrony()
        {
            string getRequest = @"<html xmlns=""http://www.w3.org/1999/xhtml"" xml:lang=""pl"" lang=""pl"">
<head>
<style>
body {font-family:""Segoe UI"", ""Trebuchet MS"", Arial, Helvetica, sans-serif;font-size:12px;line-height:18px;margin:0;padding:0;background-color: #dee3ed;}
.loader {width:300px;margin:0 auto;padding:100px 0;text-align:center;}
</style>
</head><body>

<div class=""loader"">Brak dostępu do Aktualności.<br> Sprawdź połączenie z internetem.<br/><br/></div>
    
</body></html>";
            webBrowser1.DocumentText = getRequest;
        }

        /// <summary>
        /// The Navigating handler cancels every navigation, including the one that setting
        /// DocumentText starts. For that reason it is detached before the pages are written and
        /// reattached in finally. Each Send blocks this thread until the UI thread has run the
        /// delegate.
        /// </summary>
        private void CzytajRSS()
        {
			SynchronizationContext kontekst = _kontekstUI;
			try
			{
				kontekst.Send(delegate
				{
					webBrowser1.Navigating -= new WebBrowserNavigatingEventHandler(webBrowser1_Navigating);
					UstawWczytywanieStrony();
				}, null);
				// WczytajLink swallows its own errors, so a failed download shows up only as a
				// missing key in the next lookup.
				WczytajLink(RSSLink);
				string tekst;
				lock (lockThis)
				{
					// If the key is missing this throws, and the catch below shows the no-access
					// page.
					tekst = _aktualnosci[RSSLink];
				}
				kontekst.Send(delegate { webBrowser1.DocumentText = tekst; }, null);
			}
			catch (Exception )
			{
				// Send rethrows exceptions raised in the delegate; the inner try stops them from
				// ending the worker thread.
				try { kontekst.Send(delegate { UstaBrakDostepuDoStrony(); }, null); }
				catch (Exception) { }
			}
			finally
			{
				try { kontekst.Send(delegate { webBrowser1.Navigating += new WebBrowserNavigatingEventHandler(webBrowser1_Navigating); }, null); }
				catch (Exception) { }
			}
        }

        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Every navigation is cancelled, so the rendered news never navigates away. Only
            // absolute http or https addresses without "blank" are passed to Process.Start, which
            // hands them to the system's default handler.
            e.Cancel = true;
            if ((e != null) && (e.Url != null) && (e.Url.AbsoluteUri != null) && (!e.Url.AbsoluteUri.Contains("blank"))
                && e.Url.IsAbsoluteUri
                && (e.Url.Scheme == Uri.UriSchemeHttp || e.Url.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(e.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Takes an object so it can serve as a ParameterizedThreadStart. Any exception is
        /// swallowed and leaves no cache entry. DTDs are ignored and the resolver is null, so no
        /// external resources are fetched while parsing.
        /// </summary>
        public static void WczytajLink(object rssLink)
        {
            try
            {
                lock (lockThis)
                {
                    if (!_aktualnosci.ContainsKey(rssLink.ToString()))
                    {
                        XmlDocument doc = new XmlDocument();

                        XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                        using (XmlReader reader = XmlReader.Create(rssLink.ToString(), settings))
                        {
                            doc.Load(reader);
                        }
                        // Only items under rss/channel are matched; a document with any other
                        // layout produces a page with no entries.
                        XmlNodeList nl = doc.SelectNodes("rss/channel/item");

                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(@"<html xmlns=""http://www.w3.org/1999/xhtml"" xml:lang=""pl"" lang=""pl"">
<head>
<style>
body {
font-family:""Segoe UI"", ""Trebuchet MS"", Arial, Helvetica, sans-serif;font-size:12px;line-height:18px;margin:0;padding:0;background-color: #dee3ed;}
a {color:#4a8aad}
a:hover {color:#35627a;text-decoration:none;}

.title {font-size:15px;}
p {margin:0;padding:0 20px 20px 20px}

.news {padding:20px 0 0;width:100%}

.data {
    color: #7a7a7a;
    font-size: 10px;
    font-style: italic;
}
.new .title {font-weight:bold}
   background-color: #efefef;
</style>


</head><body><div class=""news"">");

                        foreach (XmlNode node in nl)
                        {
                            XmlNode categoryNode = node.SelectSingleNode("category");
                            List<string> categories = node.SelectNodes("category").Cast<XmlNode>().Select(x => x.InnerText).ToList();

                            // Items with no category are always shown. Items with categories are
                            // shown only if one of them matches the string required by the licence
                            // unit type. For example, under SoltenorBestia an item tagged only
                            // "BeSTi@" is skipped.
                            if (categories.Count > 0)
                            {
                                bool categoryExists = (categories.FindIndex(x => x == "SOLTENOR BeSTi@") == -1) ? false : true;
                                bool categoryExists2 = (categories.FindIndex(x => x == "BeSTi@") == -1) ? false : true;
                                if (
                                    (Model.Common.Licencja.Instance.TypJednostki == Model.Common.Licencja.TypJednostkiEnum.SoltenorBestia && !categoryExists) ||
                                    (Model.Common.Licencja.Instance.TypJednostki != Model.Common.Licencja.TypJednostkiEnum.SoltenorBestia && !categoryExists2))
                                {
                                    continue;
                                }
                            }

                            // Missing child elements become empty strings, and guid is used as the
                            // link target.
                            categoryNode = node.SelectSingleNode("title");
                            string title = (categoryNode != null) ? categoryNode.InnerText : "";

                            categoryNode = node.SelectSingleNode("guid");
                            string link = (categoryNode != null) ? categoryNode.InnerText : "";

                            categoryNode = node.SelectSingleNode("description");
                            string desc = (categoryNode != null) ? categoryNode.InnerText : "";

                            categoryNode = node.SelectSingleNode("pubDate");
                            string pubDate = (categoryNode != null) ? categoryNode.InnerText : "";

                            // podajStyl marks items under ten days old with class "new", which
                            // makes their titles bold through the .new .title rule.
                            sb.Append("<p" + podajStyl(pubDate) + "><span class=\"title\"><a href='");
                            // The href is delimited by single quotes, so any apostrophe left after
                            // encoding is replaced with a character reference.
                            sb.Append(HttpUtility.HtmlAttributeEncode(link).Replace("'", "&#39;"));
                            sb.Append("'>");
                            sb.Append(HttpUtility.HtmlEncode(title));
                            sb.Append("</a></span> <br/>");
                            sb.Append(HttpUtility.HtmlEncode(desc));
                            // Shows the date in short form, or the raw pubDate text if it cannot
                            // be parsed.
                            sb.Append("<br/><span class=\"data\">data utworzenia: " + HttpUtility.HtmlEncode(ParseDateTimeToString(pubDate)) + "</span>");
                            sb.Append("</p>");
                        }
                        sb.Append("</div></body></html>");

                        // Dictionary.Add throws on a duplicate key, so the old XML entry is
                        // removed first. The HTML cache needs no such check, because the outer
                        // ContainsKey has already shown the key is absent.
                        if (_aktualnosciXml.ContainsKey(rssLink.ToString()))
                        {
                            _aktualnosciXml.Remove(rssLink.ToString());
                        }
                        _aktualnosciXml.Add(rssLink.ToString(), doc);
                        _aktualnosci.Add(rssLink.ToString(), sb.ToString());
                    }
                }
            }
            catch (Exception )
            { 
            }
        }

        /// <summary>
        /// Returns the class attribute when the date is within ten days of now, for example three
        /// days old; at eleven days, or for unparsable text, it returns an empty string.
        /// </summary>
        private static string podajStyl(string data)
        {
            try
            {
                if (DateTime.Now < ParseDateTime(data).AddDays(10))
                    return " class=\"new\"";
            }
            catch
            { }
            return "";
        }

        /// <summary>
        /// Convert.ToDateTime parses with the current thread culture and throws on text it cannot
        /// read; every caller catches that.
        /// </summary>
        private static DateTime ParseDateTime(string rfc1123Date)
        {
            DateTimeFormatInfo formatProvider = CultureInfo.InvariantCulture.DateTimeFormat;
            return Convert.ToDateTime(rfc1123Date);
        }

        /// <summary>
        /// An empty or unreadable date is returned unchanged; a readable one comes back as a short
        /// date in the current culture.
        /// </summary>
        private static string ParseDateTimeToString(string rfc1123Date)
        {
            try
            {
                DateTime dt = ParseDateTime(rfc1123Date);
                return dt.ToShortDateString();
            }
            catch { return rfc1123Date; }
        }
	}
}
