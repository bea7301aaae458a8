/*
 * Shows a topmost tool window with a waiting title and an elapsed-time counter while a domain
 * operation runs, and optionally a cancel button. The constructor subscribes to the static
 * WaitingChanged and WaitingStop events of AbstractDomainClass. WaitingChanged replaces the title.
 * WaitingStop removes both handlers, disposes the timer and closes the window. A WinForms timer
 * advances the counter once a second, and Cancel only sets ProgressCanceled on the domain object
 * taken from the start arguments.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;
using Model.Common;






namespace Widok.Common
{
    public class BestiaWaitingContent : Form
    {
        /// <summary>
        /// The counter starts at DateTime's zero value, so ToString("T") shows the elapsed time as
        /// a time of day, which wraps after 24 hours.
        /// </summary>
        DateTime _elapsedTime;
        System.Windows.Forms.Timer _timer;
        BestiaExplorerBar _uiExplorerBar;
        ExplorerBarContainerControl _uiExplorerBarContainerControl;
        Label _uiElapsedTimeLabel;
        Label _uiLabel1;
        Label _uiMainLabel;
        protected BestiaUIButton uiCancelButton;
        System.ComponentModel.IContainer components;
        private Label _uiTitleLabel;
        private AbstractDomainClass _domainClass;


        public BestiaWaitingContent(WaitingStartEventArgs e)
        {
            InitializeComponent();

            _domainClass = e.domainClass;


            uiCancelButton.Click += new EventHandler(uiCancelButton_Click);
            // These static events keep a reference to this form until WaitingStop removes both
            // handlers.
            AbstractDomainClass.WaitingStop += new WaitingStopEventHandler(AbstractDomainClass_WaitingStop);
            AbstractDomainClass.WaitingChanged += new WaitingChangedEventHandler(AbstractDomainClass_WaitingChanged);

            // This static setting lets the domain events, which may arrive on other threads, set
            // label text directly without an InvalidOperationException.
            CheckForIllegalCrossThreadCalls = false;
            Text = "Proszę czekać...";
            _uiTitleLabel.Text = e.Title;
            _elapsedTime = new DateTime();

            if (!e.CanBeCanceled)
            {
                // The button is both detached and hidden, so it is neither laid out nor clickable,
                // though its Click handler stays attached.
                _uiExplorerBarContainerControl.Controls.Remove(uiCancelButton);
                uiCancelButton.Visible = false;
            }

            // The first tick runs at once, so the label reads 00:00:01 immediately. The timer ticks on
            // this window's thread: libgdiplus is not thread-safe, and a label measured and painted
            // from a pool thread beside it corrupts the native heap.
            _timer = new System.Windows.Forms.Timer { Interval = 1000 };
            _timer.Tick += delegate { tickAction(null); };
            tickAction(null);
            _timer.Start();
            Application.DoEvents();
        }

        private void AbstractDomainClass_WaitingChanged(WaitingChangedEventArgs e)
        {
            try
            {
                _uiTitleLabel.Text = e.Title;
                Application.DoEvents();
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        private void AbstractDomainClass_WaitingStop(WaitingStopEventArgs e)
        {
            try
            {
                this.Refresh();

                // A new delegate still removes the handler added in the constructor, because
                // delegate equality compares target and method.
                AbstractDomainClass.WaitingChanged -= new WaitingChangedEventHandler(AbstractDomainClass_WaitingChanged);
                AbstractDomainClass.WaitingStop -= new WaitingStopEventHandler(AbstractDomainClass_WaitingStop);

                if (_timer != null)
                    _timer.Dispose();

                // The counter's ticks measure from zero, so the span equals the elapsed time. A
                // stop right after the constructor's first tick gives 1 s and sleeps 500 ms on the
                // raising thread. A stop after one timer tick gives 2 s and closes at once.
                var span = new TimeSpan(_elapsedTime.Ticks);
                if (span.TotalSeconds < 2)
                    Thread.Sleep(500);

                Close();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        
        }

        void tickAction(object o)
        {
            try
            {
                // The constructor's direct call brings the counter to 1 s before the timer starts,
                // so the label and the span both run one second ahead of real time.
                _elapsedTime = _elapsedTime.AddSeconds(1);
                _uiElapsedTimeLabel.Text = _elapsedTime.ToString("T");
                Application.DoEvents();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        
        }

        public void ShowProgress()
        {
            try
            {
                // Shown on the caller's window thread: libgdiplus is not thread-safe, and a window
                // painting on a thread of its own beside it corrupts the native heap. The operation
                // then runs on this thread, so the window is mapped and painted before it starts.
                Show();
                Application.DoEvents();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        void uiCancelButton_Click(object sender, EventArgs e)
        {
            // Disabling first ignores repeated clicks. Nothing here closes the window; WaitingStop
            // must still arrive.
            uiCancelButton.Enabled = false;
            _domainClass.ProgressCanceled = true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// One non-expandable, captionless explorer-bar group hosts the container holding the
        /// title, the time labels and the cancel button. The bar fills the 519x114 client area.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            _uiExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            _uiTitleLabel = new System.Windows.Forms.Label();
            uiCancelButton = new BestiaUIButton();
            _uiElapsedTimeLabel = new Label();
            _uiLabel1 = new Label();
            _uiMainLabel = new Label();
            _uiExplorerBar = new BestiaExplorerBar();
            _uiExplorerBarContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).BeginInit();
            this._uiExplorerBar.SuspendLayout();
            this.SuspendLayout();

            _uiExplorerBarContainerControl.Controls.Add(this._uiTitleLabel);
            _uiExplorerBarContainerControl.Controls.Add(this.uiCancelButton);
            _uiExplorerBarContainerControl.Controls.Add(this._uiElapsedTimeLabel);
            _uiExplorerBarContainerControl.Controls.Add(this._uiLabel1);
            _uiExplorerBarContainerControl.Controls.Add(this._uiMainLabel);
            _uiExplorerBarContainerControl.Location = new System.Drawing.Point(4, 3);
            _uiExplorerBarContainerControl.Name = "_uiExplorerBarContainerControl";
            _uiExplorerBarContainerControl.Size = new System.Drawing.Size(511, 108);
            _uiExplorerBarContainerControl.TabIndex = 20;
            _uiExplorerBarContainerControl.Tag = "LOCKED";
            // 
            // _uiTitleLabel
            // 
            this._uiTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiTitleLabel.Location = new System.Drawing.Point(8, 6);
            this._uiTitleLabel.Name = "_uiTitleLabel";
            this._uiTitleLabel.Size = new System.Drawing.Size(495, 58);
            this._uiTitleLabel.TabIndex = 31;
            this._uiTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiCancelButton
            // 
            this.uiCancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.uiCancelButton.Appearance = Janus.Windows.UI.Appearance.Standard;
            this.uiCancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCancelButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiCancelButton.Location = new System.Drawing.Point(428, 76);
            this.uiCancelButton.Name = "uiCancelButton";
            this.uiCancelButton.ShowFocusRectangle = false;
            this.uiCancelButton.Size = new System.Drawing.Size(75, 23);
            this.uiCancelButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiCancelButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiCancelButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCancelButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiCancelButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiCancelButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCancelButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiCancelButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiCancelButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCancelButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiCancelButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiCancelButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCancelButton.TabIndex = 30;
            this.uiCancelButton.Text = "Przerwij";
            this.uiCancelButton.UseThemes = false;
            // 
            // _uiElapsedTimeLabel
            // 
            this._uiElapsedTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiElapsedTimeLabel.Location = new System.Drawing.Point(85, 92);
            this._uiElapsedTimeLabel.Name = "_uiElapsedTimeLabel";
            this._uiElapsedTimeLabel.Size = new System.Drawing.Size(48, 15);
            this._uiElapsedTimeLabel.TabIndex = 26;
            this._uiElapsedTimeLabel.Text = "00:00:00";
            this._uiElapsedTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _uiLabel1
            // 
            this._uiLabel1.BackColor = System.Drawing.Color.Transparent;
            this._uiLabel1.Location = new System.Drawing.Point(2, 92);
            this._uiLabel1.Name = "_uiLabel1";
            this._uiLabel1.Size = new System.Drawing.Size(75, 15);
            this._uiLabel1.TabIndex = 24;
            this._uiLabel1.Text = "Czas procesu";
            this._uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiMainLabel
            // 
            this._uiMainLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiMainLabel.Location = new System.Drawing.Point(2, 5);
            this._uiMainLabel.Name = "_uiMainLabel";
            this._uiMainLabel.Size = new System.Drawing.Size(550, 16);
            this._uiMainLabel.TabIndex = 21;
            this._uiMainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiExplorerBar
            // 
            this._uiExplorerBar.AutoResizing = false;
            this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsXP;
            this._uiExplorerBar.Controls.Add(this._uiExplorerBarContainerControl);
            this._uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            this._uiExplorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            uiExplorerBarGroup1.Container = true;
            uiExplorerBarGroup1.ContainerControl = _uiExplorerBarContainerControl;
            uiExplorerBarGroup1.ContainerHeight = 109;
            uiExplorerBarGroup1.Expandable = false;
            uiExplorerBarGroup1.Key = "Group1";
            uiExplorerBarGroup1.ShowGroupCaption = false;
            uiExplorerBarGroup1.Text = "New Group";
            this._uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            uiExplorerBarGroup1});
            this._uiExplorerBar.GroupSeparation = 3;
            this._uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this._uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsXP;
            this._uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this._uiExplorerBar.LeftMargin = 1;
            this._uiExplorerBar.Location = new System.Drawing.Point(0, 0);
            this._uiExplorerBar.Name = "_uiExplorerBar";
            this._uiExplorerBar.RightMargin = 1;
            this._uiExplorerBar.Size = new System.Drawing.Size(519, 114);
            this._uiExplorerBar.TabIndex = 0;
            this._uiExplorerBar.Text = "explorerBar1";
            this._uiExplorerBar.TopMargin = 1;
            // 
            // BestiaWaitingContent
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(519, 114);
            this.Controls.Add(this._uiExplorerBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BestiaWaitingContent";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            _uiExplorerBarContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).EndInit();
            this._uiExplorerBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
