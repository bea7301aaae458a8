namespace Velletec.Utils.ReportTool
{
  using System;
  using System.Windows.Forms;

  public class UiInstanceCounter:Form
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    
    public UiInstanceCounter()
    {
      //
      // Required for Windows Form Designer support
      //
      this.InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Child components are released only on explicit disposal, never from the finalizer path.
      if (disposing)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this._uiText = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // _uiText
      // 
      this._uiText.Dock = System.Windows.Forms.DockStyle.Fill;
      this._uiText.Location = new System.Drawing.Point(0, 0);
      this._uiText.Multiline = true;
      this._uiText.Name = "_uiText";
      this._uiText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this._uiText.Size = new System.Drawing.Size(292, 266);
      this._uiText.TabIndex = 0;
      this._uiText.Text = "";
      // 
      // UiInstanceCounter
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(292, 266);
      this.Controls.Add(this._uiText);
      this.Name = "UiInstanceCounter";
      this.Text = "Object Counter";
      this.Load += new System.EventHandler(this.UiInstanceCounter_Load);
      this.ResumeLayout(false);

    }
    #endregion

    private System.Windows.Forms.TextBox _uiText;

    /// <summary>
    /// Runs once, before the form is first shown, so the text is a snapshot that never refreshes;
    /// open a new window to see newer counts.
    /// </summary>
    private void UiInstanceCounter_Load(object sender, EventArgs e)
    {
      this._uiText.Text = InstanceCounter.ToString();
    }
  }
}
