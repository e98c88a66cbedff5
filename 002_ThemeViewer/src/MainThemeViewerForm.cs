/*
 * Shows which theme is applied to the application and offers a button that opens the ribbon and
 * backstage demo form, while a desktop alert tells the user about that demo whenever it is not
 * showing. A static splash form can be put up before any viewer exists; the first viewer whose
 * OnShown runs closes it. The demo form is created on the first click and then reused. Its
 * VisibleChanged event and the IsShown flag decide, through SetDesktopAlertVisibility, whether the
 * alert is shown or hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;

namespace ThemeViewer
{
public class MainThemeViewerForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Static so that ShowSplash can run before any viewer exists; OnShown closes it and sets it to
    /// null, so viewers shown later find nothing to close.
    /// </summary>
    private static System.Windows.Forms.Form splashForm;
    /// <summary>
    /// Null until the first button click, then kept and shown again on later clicks rather than
    /// replaced; Dispose releases it along with this form.
    /// </summary>
    private RibbonAndBackstageViewForm ribbonAndBackstageViewForm;

    #region Designer Fields

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label themeNameLabel;
    private Telerik.WinControls.UI.RadButton ribbonAndBackstageViewButton;
    private Telerik.WinControls.UI.RadDesktopAlert radDesktopAlert1;
    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // The demo form is not in components, because the click handler creates it outside the
        // designer code, so it needs its own Dispose here.
        if (disposing && this.ribbonAndBackstageViewForm != null)
        {
            this.ribbonAndBackstageViewForm.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.themeNameLabel = new System.Windows.Forms.Label();
        this.ribbonAndBackstageViewButton = new Telerik.WinControls.UI.RadButton();
        this.radDesktopAlert1 = new Telerik.WinControls.UI.RadDesktopAlert();
        this.components.Add(this.radDesktopAlert1);
        ((System.ComponentModel.ISupportInitialize)(this.ribbonAndBackstageViewButton)).BeginInit();
        this.SuspendLayout();
        // 
        // themeNameLabel
        // 
        this.themeNameLabel.Location = new System.Drawing.Point(12, 12);
        this.themeNameLabel.Name = "themeNameLabel";
        this.themeNameLabel.Size = new System.Drawing.Size(360, 24);
        this.themeNameLabel.TabIndex = 0;
        // 
        // ribbonAndBackstageViewButton
        // 
        this.ribbonAndBackstageViewButton.Location = new System.Drawing.Point(12, 48);
        this.ribbonAndBackstageViewButton.Name = "ribbonAndBackstageViewButton";
        this.ribbonAndBackstageViewButton.Size = new System.Drawing.Size(220, 32);
        this.ribbonAndBackstageViewButton.TabIndex = 1;
        this.ribbonAndBackstageViewButton.Text = "Ribbon Bar And Backstage View";
        this.ribbonAndBackstageViewButton.Click += new System.EventHandler(this.ribbonAndBackstageViewButton_Click);
        // 
        // radDesktopAlert1
        // 
        this.radDesktopAlert1.CaptionText = "Ribbon Bar And Backstage View";
        this.radDesktopAlert1.ContentText = "Open the demo with the \"Ribbon Bar And Backstage View\" button of the Theme Viewer.";
        // 
        // MainThemeViewerForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(384, 96);
        this.Controls.Add(this.ribbonAndBackstageViewButton);
        this.Controls.Add(this.themeNameLabel);
        this.Name = "MainThemeViewerForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Theme Viewer";
        ((System.ComponentModel.ISupportInitialize)(this.ribbonAndBackstageViewButton)).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Takes the theme name already set for the application, so SetTheme writes the same name back
    /// and only fills in the label.
    /// </summary>
    public MainThemeViewerForm()
        : this(ThemeResolutionService.ApplicationThemeName)
    {
    }

    public MainThemeViewerForm(string themeName)
    {
        this.InitializeComponent();
        this.SetTheme(themeName);
    }

    public MainThemeViewerForm(string themeFile, string themeName)
    {
        // The package is loaded before the controls are built and themeName is applied, so the
        // theme it holds is available to both.
        ThemeResolutionService.LoadPackageFile(themeFile);
        this.InitializeComponent();
        this.SetTheme(themeName);
    }

    /// <summary>
    /// Shows a splash screen while the viewer loads; it closes once the main form is shown.
    /// </summary>
    public static void ShowSplash()
    {
        Label splashLabel = new Label();
        splashLabel.Dock = DockStyle.Fill;
        splashLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 14F);
        splashLabel.Text = "Theme Viewer" + Environment.NewLine + "Loading...";
        splashLabel.TextAlign = ContentAlignment.MiddleCenter;
        splashForm = new System.Windows.Forms.Form();
        splashForm.FormBorderStyle = FormBorderStyle.FixedSingle;
        splashForm.ControlBox = false;
        splashForm.Name = "splashForm";
        splashForm.ShowInTaskbar = false;
        splashForm.Size = new Size(320, 140);
        splashForm.StartPosition = FormStartPosition.CenterScreen;
        splashForm.Controls.Add(splashLabel);
        splashForm.Show();
        // No message loop runs yet, so DoEvents lets the splash paint before the caller goes on
        // with slow startup work on this thread.
        Application.DoEvents();
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        if (splashForm != null)
        {
            splashForm.Close();
            splashForm = null;
        }
        // Runs on each show; at startup the demo has not been created, so the alert is shown.
        this.SetDesktopAlertVisibility();
    }

    public void SetTheme(string themeName)
    {
        // The theme is set for the whole application, so it reaches every themed control and not
        // just this form.
        ThemeResolutionService.ApplicationThemeName = themeName;
        this.themeNameLabel.Text = "Theme: " + themeName;
    }

    public void SetDesktopAlertVisibility()
    {
        if (this.ribbonAndBackstageViewForm != null && this.ribbonAndBackstageViewForm.IsShown)
        {
            this.radDesktopAlert1.Hide();
        }
        else
        {
            this.radDesktopAlert1.Show();
        }
    }

    private void ribbonAndBackstageViewButton_Click(object sender, EventArgs e)
    {
        if (this.ribbonAndBackstageViewForm == null)
        {
            this.ribbonAndBackstageViewForm = new RibbonAndBackstageViewForm(this);
            // The handler is attached only when the form is created, so repeated clicks do not
            // attach it again and run it several times per change.
            this.ribbonAndBackstageViewForm.VisibleChanged += new EventHandler(this.ribbonAndBackstageViewForm_VisibleChanged);
        }
        // Set before Show, because Show raises VisibleChanged and SetDesktopAlertVisibility must
        // then already see IsShown true to hide the alert.
        this.ribbonAndBackstageViewForm.IsShown = true;
        this.ribbonAndBackstageViewForm.Show();
        // Show does nothing visible for a form that is already shown, so Activate brings a demo
        // that is open behind other windows to the front.
        this.ribbonAndBackstageViewForm.Activate();
    }

    private void ribbonAndBackstageViewForm_VisibleChanged(object sender, EventArgs e)
    {
        // The demo hides itself both when it is closed and on the backstage Exit.
        this.SetDesktopAlertVisibility();
    }
}
}
