namespace ThemeViewer
{
public class RibbonAndBackstageViewForm : Telerik.WinControls.UI.RadRibbonForm
{
    private MainThemeViewerForm parentForm;
    private bool isShown;

    #region Designer Fields

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Telerik.WinControls.UI.RadRibbonBar radRibbonBar1;
    private Telerik.WinControls.UI.RibbonTab radRibbonBarCommandTab1;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarChunk1;
    private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElement1;
    private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup1;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement2;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement3;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement1;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarChunk3;
    private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElement2;
    private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup6;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement19;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement20;
    private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElement3;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarChunk4;
    private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup7;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement16;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement17;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement18;
    private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup9;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement9;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement14;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement15;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup2;
    private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElement4;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarChunk10;
    private Telerik.WinControls.UI.RadGalleryElement radGalleryElement1;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem75;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem1;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem3;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem76;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem15;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem7;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem77;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem16;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem73;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem5;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem13;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem14;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem6;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem74;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem2;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem8;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem71;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem72;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem9;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem10;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem11;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem4;
    private Telerik.WinControls.UI.RadGalleryItem radGalleryItem12;
    private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup10;
    private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElement5;
    private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElement9;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup4;
    private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElement8;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup5;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement25;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement26;
    private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup14;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement49;
    private Telerik.WinControls.UI.RibbonTab radRibbonBarCommandTab2;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup1;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement5;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement29;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement30;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup6;
    private Telerik.WinControls.UI.RadCheckBoxElement radCheckBoxElement1;
    private Telerik.WinControls.UI.RadCheckBoxElement radCheckBoxElement2;
    private Telerik.WinControls.UI.RadCheckBoxElement radCheckBoxElement3;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup7;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement31;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement32;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup14;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement46;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement50;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement51;
    private Telerik.WinControls.UI.RibbonTab radRibbonBarCommandTab3;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup9;
    private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElement12;
    private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup3;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement52;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement53;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement40;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup11;
    private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup25;
    private Telerik.WinControls.UI.RadDropDownListElement radDropDownListElement1;
    private Telerik.WinControls.UI.RadDropDownListElement radDropDownListElement2;
    private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup26;
    private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup30;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement75;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement86;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement87;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement88;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement89;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement90;
    private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup31;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement91;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement92;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup12;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement76;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement77;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup13;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement27;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement44;
    private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup15;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement45;
    private Telerik.WinControls.UI.ContextualTabGroup contextualTabGroup1;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement41;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement42;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement47;
    private Telerik.WinControls.UI.RadButtonElement radButtonElement48;
    private Telerik.WinControls.UI.RadRibbonBarBackstageView radRibbonBarBackstageView1;
    private Telerik.WinControls.UI.BackstageTabItem backstageTabItem1;
    private Telerik.WinControls.UI.BackstageTabItem backstageTabItem2;
    private Telerik.WinControls.UI.BackstageButtonItem backstageButtonItem1;
    private Telerik.WinControls.UI.BackstageButtonItem backstageButtonItemExit;
    private Telerik.WinControls.UI.BackstageViewPage backstageViewPage1;
    private Telerik.WinControls.UI.BackstageViewPage backstageViewPage2;
    private Telerik.WinControls.UI.RadButton radButton4;
    private Telerik.WinControls.UI.RadButton radButton5;
    private Telerik.WinControls.UI.RadButton radButton6;
    private Telerik.WinControls.UI.RadPageView radPageView1;
    private Telerik.WinControls.UI.RadPageViewItemPage radPageViewItemPage1;
    private Telerik.WinControls.UI.RadPageViewPage radPageViewPage1;
    private Telerik.WinControls.UI.RadPageViewPage radPageViewPage2;
    private Telerik.WinControls.UI.RadPageViewItemPage radPageViewItemPage2;
    private Telerik.WinControls.UI.RadPageViewPage radPageViewPage3;
    private Telerik.WinControls.UI.RadPageViewPage radPageViewPage4;
    private Telerik.WinControls.UI.RadButton radButton1;
    private Telerik.WinControls.UI.RadButton radButton2;
    private Telerik.WinControls.UI.RadButton radButton7;
    private Telerik.WinControls.UI.RadButton radButton3;
    private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
    private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
    private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
    private Telerik.WinControls.UI.RadButton radButton8;
    private Telerik.WinControls.UI.RadButton radButton9;
    private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
    private Telerik.WinControls.UI.RadButton radButton10;
    private Telerik.WinControls.UI.RadButton radButton11;
    private Telerik.WinControls.UI.RadButton radButton12;
    private Telerik.WinControls.UI.RadButton radButton13;
    private Telerik.WinControls.UI.RadButton radButton14;
    private Telerik.WinControls.UI.RadListControl radListControl1;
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
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
		Telerik.WinControls.UI.RadListDataItem radListDataItem21 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem22 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonAndBackstageViewForm));
		Telerik.WinControls.UI.RadListDataItem radListDataItem6 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem7 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem8 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem9 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem10 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem11 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem12 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem13 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem14 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem15 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem16 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem17 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem18 = new Telerik.WinControls.UI.RadListDataItem();
		Telerik.WinControls.UI.RadListDataItem radListDataItem19 = new Telerik.WinControls.UI.RadListDataItem();
		this.radRibbonBar1 = new Telerik.WinControls.UI.RadRibbonBar();
		this.radRibbonBarBackstageView1 = new Telerik.WinControls.UI.RadRibbonBarBackstageView();
		this.backstageViewPage1 = new Telerik.WinControls.UI.BackstageViewPage();
		this.radButton4 = new Telerik.WinControls.UI.RadButton();
		this.radButton6 = new Telerik.WinControls.UI.RadButton();
		this.radButton5 = new Telerik.WinControls.UI.RadButton();
		this.backstageViewPage2 = new Telerik.WinControls.UI.BackstageViewPage();
		this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
		this.radPageViewItemPage1 = new Telerik.WinControls.UI.RadPageViewItemPage();
		this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
		this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
		this.radButton3 = new Telerik.WinControls.UI.RadButton();
		this.radButton7 = new Telerik.WinControls.UI.RadButton();
		this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
		this.radButton1 = new Telerik.WinControls.UI.RadButton();
		this.radButton2 = new Telerik.WinControls.UI.RadButton();
		this.radPageViewPage2 = new Telerik.WinControls.UI.RadPageViewPage();
		this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
		this.radButton8 = new Telerik.WinControls.UI.RadButton();
		this.radButton9 = new Telerik.WinControls.UI.RadButton();
		this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
		this.radButton10 = new Telerik.WinControls.UI.RadButton();
		this.radButton11 = new Telerik.WinControls.UI.RadButton();
		this.radPageViewItemPage2 = new Telerik.WinControls.UI.RadPageViewItemPage();
		this.radPageViewPage3 = new Telerik.WinControls.UI.RadPageViewPage();
		this.radButton14 = new Telerik.WinControls.UI.RadButton();
		this.radButton13 = new Telerik.WinControls.UI.RadButton();
		this.radButton12 = new Telerik.WinControls.UI.RadButton();
		this.radPageViewPage4 = new Telerik.WinControls.UI.RadPageViewPage();
		this.radListControl1 = new Telerik.WinControls.UI.RadListControl();
		this.backstageTabItem1 = new Telerik.WinControls.UI.BackstageTabItem();
		this.backstageTabItem2 = new Telerik.WinControls.UI.BackstageTabItem();
		this.backstageButtonItem1 = new Telerik.WinControls.UI.BackstageButtonItem();
		this.backstageButtonItemExit = new Telerik.WinControls.UI.BackstageButtonItem();
		this.radRibbonBarCommandTab1 = new Telerik.WinControls.UI.RibbonTab();
		this.radRibbonBarChunk1 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radDropDownButtonElement1 = new Telerik.WinControls.UI.RadDropDownButtonElement();
		this.radRibbonBarButtonGroup1 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
		this.radButtonElement2 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement3 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement1 = new Telerik.WinControls.UI.RadButtonElement();
		this.radRibbonBarChunk3 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radDropDownButtonElement2 = new Telerik.WinControls.UI.RadDropDownButtonElement();
		this.radRibbonBarButtonGroup6 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
		this.radButtonElement19 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement20 = new Telerik.WinControls.UI.RadButtonElement();
		this.radDropDownButtonElement3 = new Telerik.WinControls.UI.RadDropDownButtonElement();
		this.radRibbonBarChunk4 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radRibbonBarButtonGroup7 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
		this.radButtonElement16 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement17 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement18 = new Telerik.WinControls.UI.RadButtonElement();
		this.radRibbonBarButtonGroup9 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
		this.radButtonElement9 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement14 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement15 = new Telerik.WinControls.UI.RadButtonElement();
		this.radRibbonBarGroup2 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radDropDownButtonElement4 = new Telerik.WinControls.UI.RadDropDownButtonElement();
		this.radRibbonBarChunk10 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radGalleryElement1 = new Telerik.WinControls.UI.RadGalleryElement();
		this.radGalleryItem75 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem1 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem3 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem76 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem15 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem7 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem77 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem16 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem73 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem5 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem13 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem14 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem6 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem74 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem2 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem8 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem71 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem72 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem9 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem10 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem11 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem4 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radGalleryItem12 = new Telerik.WinControls.UI.RadGalleryItem();
		this.radRibbonBarButtonGroup10 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
		this.radDropDownButtonElement5 = new Telerik.WinControls.UI.RadDropDownButtonElement();
		this.radDropDownButtonElement9 = new Telerik.WinControls.UI.RadDropDownButtonElement();
		this.radRibbonBarGroup4 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radDropDownButtonElement8 = new Telerik.WinControls.UI.RadDropDownButtonElement();
		this.radRibbonBarGroup5 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radButtonElement25 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement26 = new Telerik.WinControls.UI.RadButtonElement();
		this.radRibbonBarButtonGroup14 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
		this.radButtonElement49 = new Telerik.WinControls.UI.RadButtonElement();
		this.radRibbonBarCommandTab2 = new Telerik.WinControls.UI.RibbonTab();
		this.radRibbonBarGroup1 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radButtonElement5 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement29 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement30 = new Telerik.WinControls.UI.RadButtonElement();
		this.radRibbonBarGroup6 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radCheckBoxElement1 = new Telerik.WinControls.UI.RadCheckBoxElement();
		this.radCheckBoxElement2 = new Telerik.WinControls.UI.RadCheckBoxElement();
		this.radCheckBoxElement3 = new Telerik.WinControls.UI.RadCheckBoxElement();
		this.radRibbonBarGroup7 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radButtonElement31 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement32 = new Telerik.WinControls.UI.RadButtonElement();
		this.radRibbonBarGroup14 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radButtonElement46 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement50 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement51 = new Telerik.WinControls.UI.RadButtonElement();
		this.radRibbonBarCommandTab3 = new Telerik.WinControls.UI.RibbonTab();
		this.radRibbonBarGroup9 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radDropDownButtonElement12 = new Telerik.WinControls.UI.RadDropDownButtonElement();
		this.radRibbonBarButtonGroup3 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
		this.radButtonElement52 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement53 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement40 = new Telerik.WinControls.UI.RadButtonElement();
		this.radRibbonBarGroup11 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radRibbonBarButtonGroup25 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
		this.radDropDownListElement1 = new Telerik.WinControls.UI.RadDropDownListElement();
		this.radDropDownListElement2 = new Telerik.WinControls.UI.RadDropDownListElement();
		this.radRibbonBarButtonGroup26 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
		this.radRibbonBarButtonGroup30 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
		this.radButtonElement75 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement86 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement87 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement88 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement89 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement90 = new Telerik.WinControls.UI.RadButtonElement();
		this.radRibbonBarButtonGroup31 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
		this.radButtonElement91 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement92 = new Telerik.WinControls.UI.RadButtonElement();
		this.radRibbonBarGroup12 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radButtonElement76 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement77 = new Telerik.WinControls.UI.RadButtonElement();
		this.radRibbonBarGroup13 = new Telerik.WinControls.UI.RadRibbonBarGroup();
		this.radButtonElement27 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement44 = new Telerik.WinControls.UI.RadButtonElement();
		this.radRibbonBarButtonGroup15 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
		this.radButtonElement45 = new Telerik.WinControls.UI.RadButtonElement();
		this.contextualTabGroup1 = new Telerik.WinControls.UI.ContextualTabGroup();
		this.radButtonElement41 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement42 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement47 = new Telerik.WinControls.UI.RadButtonElement();
		this.radButtonElement48 = new Telerik.WinControls.UI.RadButtonElement();
		((System.ComponentModel.ISupportInitialize)(this.radRibbonBar1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radRibbonBarBackstageView1)).BeginInit();
		this.radRibbonBarBackstageView1.SuspendLayout();
		this.backstageViewPage1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.radButton4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton6)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton5)).BeginInit();
		this.backstageViewPage2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
		this.radPageView1.SuspendLayout();
		this.radPageViewPage1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
		this.radGroupBox2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton7)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
		this.radGroupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
		this.radPageViewPage2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
		this.radGroupBox3.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.radButton8)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton9)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
		this.radGroupBox4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.radButton10)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton11)).BeginInit();
		this.radPageViewPage3.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.radButton14)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton13)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton12)).BeginInit();
		this.radPageViewPage4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.radListControl1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radDropDownListElement1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radDropDownListElement2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
		this.SuspendLayout();
		// 
		// radRibbonBar1
		// 
		this.radRibbonBar1.ApplicationMenuStyle = Telerik.WinControls.UI.ApplicationMenuStyle.BackstageView;
		this.radRibbonBar1.BackstageControl = this.radRibbonBarBackstageView1;
		this.radRibbonBar1.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarCommandTab1,
            this.radRibbonBarCommandTab2,
            this.radRibbonBarCommandTab3});
		this.radRibbonBar1.ContextualTabGroups.AddRange(new Telerik.WinControls.RadItem[] {
            this.contextualTabGroup1});
		this.radRibbonBar1.ExitButton.Alignment = System.Drawing.ContentAlignment.TopRight;
		this.radRibbonBar1.ExitButton.CanFocus = true;
		this.radRibbonBar1.ExitButton.Image = global::ThemeViewer.Properties.Resources.exitButton;
		this.radRibbonBar1.ExitButton.Text = "Exit";
		this.radRibbonBar1.ExitButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.radRibbonBar1.ExitButton.ZIndex = 2;
		this.radRibbonBar1.Location = new System.Drawing.Point(0, 0);
		this.radRibbonBar1.Name = "radRibbonBar1";
		this.radRibbonBar1.OptionsButton.Alignment = System.Drawing.ContentAlignment.TopRight;
		this.radRibbonBar1.OptionsButton.CanFocus = true;
		this.radRibbonBar1.OptionsButton.Image = global::ThemeViewer.Properties.Resources.optionsButton;
		this.radRibbonBar1.OptionsButton.Text = "Options";
		this.radRibbonBar1.OptionsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.radRibbonBar1.OptionsButton.ZIndex = 2;
		this.radRibbonBar1.QuickAccessToolBarItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement41,
            this.radButtonElement42,
            this.radButtonElement47,
            this.radButtonElement48});
		this.radRibbonBar1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
		this.radRibbonBar1.Size = new System.Drawing.Size(792, 173);
		this.radRibbonBar1.TabIndex = 2;
		this.radRibbonBar1.Text = "Ribbon Bar And Backstage View";
		// 
		// radRibbonBarBackstageView1
		// 
		this.radRibbonBarBackstageView1.Controls.Add(this.backstageViewPage1);
		this.radRibbonBarBackstageView1.Controls.Add(this.backstageViewPage2);
		this.radRibbonBarBackstageView1.EnableKeyMap = true;
		this.radRibbonBarBackstageView1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.backstageTabItem1,
            this.backstageTabItem2,
            this.backstageButtonItem1,
            this.backstageButtonItemExit});
		this.radRibbonBarBackstageView1.Location = new System.Drawing.Point(0, 53);
		this.radRibbonBarBackstageView1.Name = "radRibbonBarBackstageView1";
		this.radRibbonBarBackstageView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.radRibbonBarBackstageView1.SelectedItem = this.backstageTabItem1;
		this.radRibbonBarBackstageView1.Size = new System.Drawing.Size(792, 542);
		this.radRibbonBarBackstageView1.TabIndex = 3;
		// 
		// backstageViewPage1
		// 
		this.backstageViewPage1.BackColor = System.Drawing.Color.Transparent;
		this.backstageViewPage1.Controls.Add(this.radButton4);
		this.backstageViewPage1.Controls.Add(this.radButton6);
		this.backstageViewPage1.Controls.Add(this.radButton5);
		this.backstageViewPage1.Location = new System.Drawing.Point(132, 1);
		this.backstageViewPage1.Name = "backstageViewPage1";
		this.backstageViewPage1.Size = new System.Drawing.Size(660, 541);
		this.backstageViewPage1.TabIndex = 4;
		// 
		// radButton4
		// 
		this.radButton4.Image = global::ThemeViewer.Properties.Resources.sendMail;
		this.radButton4.ImageAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.radButton4.Location = new System.Drawing.Point(330, 31);
		this.radButton4.Name = "radButton4";
		this.radButton4.Size = new System.Drawing.Size(110, 110);
		this.radButton4.TabIndex = 6;
		this.radButton4.Text = "e-mail";
		this.radButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		// 
		// radButton6
		// 
		this.radButton6.Image = global::ThemeViewer.Properties.Resources.PrintPreview;
		this.radButton6.ImageAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.radButton6.Location = new System.Drawing.Point(30, 31);
		this.radButton6.Name = "radButton6";
		this.radButton6.Size = new System.Drawing.Size(110, 110);
		this.radButton6.TabIndex = 4;
		this.radButton6.Text = "Print preview";
		this.radButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		// 
		// radButton5
		// 
		this.radButton5.Image = global::ThemeViewer.Properties.Resources.print;
		this.radButton5.ImageAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.radButton5.Location = new System.Drawing.Point(180, 31);
		this.radButton5.Name = "radButton5";
		this.radButton5.Size = new System.Drawing.Size(110, 110);
		this.radButton5.TabIndex = 5;
		this.radButton5.Text = "Print";
		this.radButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		// 
		// backstageViewPage2
		// 
		this.backstageViewPage2.BackColor = System.Drawing.Color.Transparent;
		this.backstageViewPage2.Controls.Add(this.radPageView1);
		this.backstageViewPage2.Location = new System.Drawing.Point(132, 1);
		this.backstageViewPage2.Name = "backstageViewPage2";
		this.backstageViewPage2.Size = new System.Drawing.Size(660, 541);
		this.backstageViewPage2.TabIndex = 5;
		// 
		// radPageView1
		// 
		this.radPageView1.Controls.Add(this.radPageViewItemPage1);
		this.radPageView1.Controls.Add(this.radPageViewPage1);
		this.radPageView1.Controls.Add(this.radPageViewPage2);
		this.radPageView1.Controls.Add(this.radPageViewItemPage2);
		this.radPageView1.Controls.Add(this.radPageViewPage3);
		this.radPageView1.Controls.Add(this.radPageViewPage4);
		this.radPageView1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.radPageView1.Location = new System.Drawing.Point(0, 0);
		this.radPageView1.Name = "radPageView1";
		this.radPageView1.SelectedPage = this.radPageViewPage1;
		this.radPageView1.Size = new System.Drawing.Size(660, 541);
		this.radPageView1.TabIndex = 0;
		this.radPageView1.Text = "radPageView1";
		this.radPageView1.ViewMode = Telerik.WinControls.UI.PageViewMode.Backstage;
		// 
		// radPageViewItemPage1
		// 
		this.radPageViewItemPage1.ItemType = Telerik.WinControls.UI.PageViewItemType.GroupHeaderItem;
		this.radPageViewItemPage1.Location = new System.Drawing.Point(0, 0);
		this.radPageViewItemPage1.Name = "radPageViewItemPage1";
		this.radPageViewItemPage1.Size = new System.Drawing.Size(0, 0);
		this.radPageViewItemPage1.Text = "New";
		// 
		// radPageViewPage1
		// 
		this.radPageViewPage1.Controls.Add(this.radGroupBox2);
		this.radPageViewPage1.Controls.Add(this.radGroupBox1);
		this.radPageViewPage1.Location = new System.Drawing.Point(305, 4);
		this.radPageViewPage1.Name = "radPageViewPage1";
		this.radPageViewPage1.Size = new System.Drawing.Size(351, 533);
		this.radPageViewPage1.Text = "<html><b> Text document</b><br> Create new text document.";
        // 
        // radGroupBox2
        // 
        this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.radGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.radGroupBox2.Controls.Add(this.radButton3);
        this.radGroupBox2.Controls.Add(this.radButton7);
        this.radGroupBox2.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
        this.radGroupBox2.HeaderText = "Templates";
        this.radGroupBox2.Location = new System.Drawing.Point(4, 176);
        this.radGroupBox2.Name = "radGroupBox2";
        this.radGroupBox2.Size = new System.Drawing.Size(339, 165);
        this.radGroupBox2.TabIndex = 2;
        this.radGroupBox2.Text = "Templates";
        // 
        // radButton3
        // 
        this.radButton3.Image = global::ThemeViewer.Properties.Resources.my;
        this.radButton3.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radButton3.Location = new System.Drawing.Point(23, 30);
        this.radButton3.Name = "radButton3";
        this.radButton3.Size = new System.Drawing.Size(113, 121);
        this.radButton3.TabIndex = 0;
        this.radButton3.Text = "My templates";
        this.radButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // radButton7
        // 
        this.radButton7.Image = global::ThemeViewer.Properties.Resources.sample;
        this.radButton7.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radButton7.Location = new System.Drawing.Point(196, 30);
        this.radButton7.Name = "radButton7";
        this.radButton7.Size = new System.Drawing.Size(113, 121);
        this.radButton7.TabIndex = 0;
        this.radButton7.Text = "Sample templates";
        this.radButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // radGroupBox1
        // 
        this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.radGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.radGroupBox1.Controls.Add(this.radButton1);
        this.radGroupBox1.Controls.Add(this.radButton2);
        this.radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
        this.radGroupBox1.HeaderText = "Blank documents";
        this.radGroupBox1.Location = new System.Drawing.Point(4, 4);
        this.radGroupBox1.Name = "radGroupBox1";
        this.radGroupBox1.Size = new System.Drawing.Size(339, 165);
        this.radGroupBox1.TabIndex = 1;
        this.radGroupBox1.Text = "Blank documents";
        // 
        // radButton1
        // 
        this.radButton1.Image = global::ThemeViewer.Properties.Resources.New;
        this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radButton1.Location = new System.Drawing.Point(23, 30);
        this.radButton1.Name = "radButton1";
        this.radButton1.Size = new System.Drawing.Size(113, 121);
        this.radButton1.TabIndex = 0;
        this.radButton1.Text = "Text document";
        this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // radButton2
        // 
        this.radButton2.Image = global::ThemeViewer.Properties.Resources.blog;
        this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radButton2.Location = new System.Drawing.Point(196, 30);
        this.radButton2.Name = "radButton2";
        this.radButton2.Size = new System.Drawing.Size(113, 121);
        this.radButton2.TabIndex = 0;
        this.radButton2.Text = "Blog post";
        this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // radPageViewPage2
        // 
        this.radPageViewPage2.Controls.Add(this.radGroupBox3);
        this.radPageViewPage2.Controls.Add(this.radGroupBox4);
        this.radPageViewPage2.Location = new System.Drawing.Point(305, 4);
        this.radPageViewPage2.Name = "radPageViewPage2";
        this.radPageViewPage2.Size = new System.Drawing.Size(351, 533);
        this.radPageViewPage2.Text = "<html><b> Image document</b><br> Create new image document.";
        // 
        // radGroupBox3
        // 
        this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.radGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.radGroupBox3.Controls.Add(this.radButton8);
        this.radGroupBox3.Controls.Add(this.radButton9);
        this.radGroupBox3.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
        this.radGroupBox3.HeaderText = "Blank documents";
        this.radGroupBox3.Location = new System.Drawing.Point(4, 3);
        this.radGroupBox3.Name = "radGroupBox3";
        this.radGroupBox3.Size = new System.Drawing.Size(339, 165);
        this.radGroupBox3.TabIndex = 3;
        this.radGroupBox3.Text = "Blank documents";
        // 
        // radButton8
        // 
        this.radButton8.Image = global::ThemeViewer.Properties.Resources.Newimg;
        this.radButton8.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radButton8.Location = new System.Drawing.Point(23, 30);
        this.radButton8.Name = "radButton8";
        this.radButton8.Size = new System.Drawing.Size(113, 121);
        this.radButton8.TabIndex = 0;
        this.radButton8.Text = "Blank canvas";
        this.radButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // radButton9
        // 
        this.radButton9.Image = global::ThemeViewer.Properties.Resources.fromexistingimg;
        this.radButton9.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radButton9.Location = new System.Drawing.Point(196, 30);
        this.radButton9.Name = "radButton9";
        this.radButton9.Size = new System.Drawing.Size(113, 121);
        this.radButton9.TabIndex = 0;
        this.radButton9.Text = "New from existing";
        this.radButton9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // radGroupBox4
        // 
        this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.radGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.radGroupBox4.Controls.Add(this.radButton10);
        this.radGroupBox4.Controls.Add(this.radButton11);
        this.radGroupBox4.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
        this.radGroupBox4.HeaderText = "Templates";
        this.radGroupBox4.Location = new System.Drawing.Point(4, 175);
        this.radGroupBox4.Name = "radGroupBox4";
        this.radGroupBox4.Size = new System.Drawing.Size(339, 165);
        this.radGroupBox4.TabIndex = 4;
        this.radGroupBox4.Text = "Templates";
        // 
        // radButton10
        // 
        this.radButton10.Image = global::ThemeViewer.Properties.Resources.myimg;
        this.radButton10.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radButton10.Location = new System.Drawing.Point(23, 30);
        this.radButton10.Name = "radButton10";
        this.radButton10.Size = new System.Drawing.Size(113, 121);
        this.radButton10.TabIndex = 0;
        this.radButton10.Text = "My templates";
        this.radButton10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // radButton11
        // 
        this.radButton11.Image = global::ThemeViewer.Properties.Resources.sampleimg;
        this.radButton11.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radButton11.Location = new System.Drawing.Point(196, 30);
        this.radButton11.Name = "radButton11";
        this.radButton11.Size = new System.Drawing.Size(113, 121);
        this.radButton11.TabIndex = 0;
        this.radButton11.Text = "Sample templates";
        this.radButton11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // radPageViewItemPage2
        // 
        this.radPageViewItemPage2.ItemType = Telerik.WinControls.UI.PageViewItemType.GroupHeaderItem;
        this.radPageViewItemPage2.Location = new System.Drawing.Point(0, 0);
        this.radPageViewItemPage2.Name = "radPageViewItemPage2";
        this.radPageViewItemPage2.Size = new System.Drawing.Size(0, 0);
        this.radPageViewItemPage2.Text = "Open";
        // 
        // radPageViewPage3
        // 
        this.radPageViewPage3.Controls.Add(this.radButton14);
        this.radPageViewPage3.Controls.Add(this.radButton13);
        this.radPageViewPage3.Controls.Add(this.radButton12);
        this.radPageViewPage3.Location = new System.Drawing.Point(305, 4);
        this.radPageViewPage3.Name = "radPageViewPage3";
        this.radPageViewPage3.Size = new System.Drawing.Size(351, 533);
        this.radPageViewPage3.Text = "<html><b> Open file</b><br> Open a file for editing.";
        // 
        // radButton14
        // 
        this.radButton14.Image = global::ThemeViewer.Properties.Resources.insert5;
        this.radButton14.Location = new System.Drawing.Point(13, 131);
        this.radButton14.Name = "radButton14";
        this.radButton14.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this.radButton14.Size = new System.Drawing.Size(330, 52);
        this.radButton14.TabIndex = 0;
        this.radButton14.Text = "<html><b> Open image file</b><br> Only image editing tools will be available.";
        this.radButton14.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        this.radButton14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        // 
        // radButton13
        // 
        this.radButton13.Image = global::ThemeViewer.Properties.Resources.newtext;
        this.radButton13.Location = new System.Drawing.Point(13, 73);
        this.radButton13.Name = "radButton13";
        this.radButton13.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this.radButton13.Size = new System.Drawing.Size(330, 52);
        this.radButton13.TabIndex = 0;
        this.radButton13.Text = "<html><b> Open text file</b><br> Only text editing tools will be available.";
        this.radButton13.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        this.radButton13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        // 
        // radButton12
        // 
        this.radButton12.Image = global::ThemeViewer.Properties.Resources.allfiles;
        this.radButton12.Location = new System.Drawing.Point(13, 15);
        this.radButton12.Name = "radButton12";
        this.radButton12.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this.radButton12.Size = new System.Drawing.Size(330, 52);
        this.radButton12.TabIndex = 0;
        this.radButton12.Text = "<html><b> Open any file type</b><br> All tools will be available.";
        this.radButton12.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        this.radButton12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        // 
        // radPageViewPage4
        // 
        this.radPageViewPage4.Controls.Add(this.radListControl1);
        this.radPageViewPage4.Location = new System.Drawing.Point(305, 4);
        this.radPageViewPage4.Name = "radPageViewPage4";
        this.radPageViewPage4.Size = new System.Drawing.Size(351, 533);
        this.radPageViewPage4.Text = "<html><b> Recent files</b><br> View all recent documents.";
        // 
        // radListControl1
        // 
        this.radListControl1.AutoSizeItems = true;
        this.radListControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radListControl1.ItemHeight = 20;
        radListDataItem21.Image = global::ThemeViewer.Properties.Resources.newtext;
        radListDataItem21.Text = "<html><b> Work Report</b><br> C:\\Users\\demo\\Documents.";
        radListDataItem22.Image = global::ThemeViewer.Properties.Resources.insert5;
        radListDataItem22.Text = "<html><b> Birthday card</b><br> C:\\Users\\demo\\Documents.";
        radListDataItem1.Image = global::ThemeViewer.Properties.Resources.newtext;
        radListDataItem1.Text = "<html><b> CV</b><br> C:\\Users\\demo\\Documents.";
        radListDataItem2.Image = global::ThemeViewer.Properties.Resources.insert5;
        radListDataItem2.Text = "<html><b> Wallpaper</b><br> C:\\Users\\demo\\Documents.";
        this.radListControl1.Items.Add(radListDataItem21);
        this.radListControl1.Items.Add(radListDataItem22);
        this.radListControl1.Items.Add(radListDataItem1);
        this.radListControl1.Items.Add(radListDataItem2);
        this.radListControl1.Location = new System.Drawing.Point(0, 0);
        this.radListControl1.Name = "radListControl1";
        this.radListControl1.Padding = new System.Windows.Forms.Padding(1);
        this.radListControl1.Size = new System.Drawing.Size(351, 533);
        this.radListControl1.TabIndex = 0;
        this.radListControl1.Text = "radListControl1";
        // 
        // backstageTabItem1
        // 
        this.backstageTabItem1.AccessibleDescription = "New";
        this.backstageTabItem1.AccessibleName = "New";
        this.backstageTabItem1.Name = "backstageTabItem1";
        this.backstageTabItem1.Page = this.backstageViewPage2;
        this.backstageTabItem1.ScaleTransform = new System.Drawing.SizeF(1F, 1F);
        this.backstageTabItem1.Text = "New/Open";
        // 
        // backstageTabItem2
        // 
        this.backstageTabItem2.Name = "backstageTabItem2";
        this.backstageTabItem2.Page = this.backstageViewPage1;
        this.backstageTabItem2.Text = "Print/Send ";
        // 
        // backstageButtonItem1
        // 
        this.backstageButtonItem1.Name = "backstageButtonItem1";
        this.backstageButtonItem1.Text = "Options";
        // 
        // backstageButtonItemExit
        // 
        this.backstageButtonItemExit.Name = "backstageButtonItemExit";
        this.backstageButtonItemExit.Text = "Exit";
        this.backstageButtonItemExit.Click += new System.EventHandler(this.backstageButtonItemExit_Click);
        // 
        // radRibbonBarCommandTab1
        // 
        this.radRibbonBarCommandTab1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
        this.radRibbonBarCommandTab1.CanFocus = true;
        this.radRibbonBarCommandTab1.IsSelected = true;
        this.radRibbonBarCommandTab1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk1,
            this.radRibbonBarChunk3,
            this.radRibbonBarChunk4,
            this.radRibbonBarGroup2,
            this.radRibbonBarChunk10,
            this.radRibbonBarGroup4,
            this.radRibbonBarGroup5});
		this.radRibbonBarCommandTab1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
		this.radRibbonBarCommandTab1.Name = "radRibbonBarCommandTab1";
		this.radRibbonBarCommandTab1.StretchHorizontally = false;
		this.radRibbonBarCommandTab1.Text = "Home";
		// 
		// radRibbonBarChunk1
		// 
		this.radRibbonBarChunk1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radDropDownButtonElement1,
            this.radRibbonBarButtonGroup1});
		this.radRibbonBarChunk1.Name = "radRibbonBarChunk1";
		this.radRibbonBarChunk1.Text = "Clipboard";
		this.radDropDownButtonElement1.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
		this.radDropDownButtonElement1.ArrowPosition = Telerik.WinControls.UI.DropDownButtonArrowPosition.Right;
		this.radDropDownButtonElement1.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
		this.radDropDownButtonElement1.ExpandArrowButton = false;
		this.radDropDownButtonElement1.Image = global::ThemeViewer.Properties.Resources.new_paste_32;
		this.radDropDownButtonElement1.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.radDropDownButtonElement1.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
		this.radDropDownButtonElement1.Name = "radDropDownButtonElement1";
		this.radDropDownButtonElement1.Text = "Paste";
		this.radDropDownButtonElement1.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.radDropDownButtonElement1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
		// 
		// radRibbonBarButtonGroup1
		// 
		this.radRibbonBarButtonGroup1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement2,
            this.radButtonElement3,
            this.radButtonElement1});
		this.radRibbonBarButtonGroup1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
		this.radRibbonBarButtonGroup1.Name = "radRibbonBarButtonGroup1";
		this.radRibbonBarButtonGroup1.Orientation = System.Windows.Forms.Orientation.Vertical;
		this.radRibbonBarButtonGroup1.StretchVertically = false;
		this.radButtonElement2.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement2.Image")));
		this.radButtonElement2.ImageIndex = 6;
		this.radButtonElement2.Name = "radButtonElement2";
		this.radButtonElement2.ShowBorder = false;
		this.radButtonElement2.Text = "Cut";
		this.radButtonElement2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.radButtonElement3.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement3.Image")));
		this.radButtonElement3.ImageIndex = 4;
		this.radButtonElement3.Name = "radButtonElement3";
		this.radButtonElement3.ShowBorder = false;
		this.radButtonElement3.Text = "Copy";
		this.radButtonElement3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.radButtonElement1.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement1.Image")));
		this.radButtonElement1.ImageIndex = 25;
		this.radButtonElement1.Name = "radButtonElement1";
		this.radButtonElement1.ShowBorder = false;
		this.radButtonElement1.Text = "Paste";
		this.radButtonElement1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		// 
		// radRibbonBarChunk3
		// 
		this.radRibbonBarChunk3.Alignment = System.Drawing.ContentAlignment.BottomCenter;
		this.radRibbonBarChunk3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radDropDownButtonElement2,
            this.radRibbonBarButtonGroup6});
		this.radRibbonBarChunk3.Name = "radRibbonBarChunk3";
		this.radRibbonBarChunk3.Text = "Image";
		this.radDropDownButtonElement2.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
		this.radDropDownButtonElement2.ArrowPosition = Telerik.WinControls.UI.DropDownButtonArrowPosition.Right;
		this.radDropDownButtonElement2.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
		this.radDropDownButtonElement2.ExpandArrowButton = false;
		this.radDropDownButtonElement2.Image = global::ThemeViewer.Properties.Resources.select;
		this.radDropDownButtonElement2.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.radDropDownButtonElement2.Name = "radDropDownButtonElement2";
		this.radDropDownButtonElement2.Text = "Select";
		this.radDropDownButtonElement2.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.radDropDownButtonElement2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
		// 
		// radRibbonBarButtonGroup6
		// 
		this.radRibbonBarButtonGroup6.Alignment = System.Drawing.ContentAlignment.BottomCenter;
		this.radRibbonBarButtonGroup6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
		this.radRibbonBarButtonGroup6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
		this.radRibbonBarButtonGroup6.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement19,
            this.radButtonElement20,
            this.radDropDownButtonElement3});
		this.radRibbonBarButtonGroup6.Name = "radRibbonBarButtonGroup6";
		this.radRibbonBarButtonGroup6.Orientation = System.Windows.Forms.Orientation.Vertical;
		this.radRibbonBarButtonGroup6.Padding = new System.Windows.Forms.Padding(2, 2, 2, 0);
		this.radRibbonBarButtonGroup6.ShowBackColor = false;
		this.radRibbonBarButtonGroup6.ShowBorder = false;
		this.radRibbonBarButtonGroup6.Text = "";
		this.radButtonElement19.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement19.Image = global::ThemeViewer.Properties.Resources.crop;
		this.radButtonElement19.MinSize = new System.Drawing.Size(21, 21);
		this.radButtonElement19.Name = "radButtonElement19";
		this.radButtonElement19.ShowBorder = false;
		this.radButtonElement19.Text = "radButtonElement19";
		this.radButtonElement20.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement20.Image = global::ThemeViewer.Properties.Resources.resize;
		this.radButtonElement20.MinSize = new System.Drawing.Size(21, 21);
		this.radButtonElement20.Name = "radButtonElement20";
		this.radButtonElement20.ShowBorder = false;
		this.radButtonElement20.Text = "radButtonElement20";
		this.radDropDownButtonElement3.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
		this.radDropDownButtonElement3.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radDropDownButtonElement3.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
		this.radDropDownButtonElement3.ExpandArrowButton = false;
		this.radDropDownButtonElement3.Image = global::ThemeViewer.Properties.Resources.rotate1;
		this.radDropDownButtonElement3.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
		this.radDropDownButtonElement3.Name = "radDropDownButtonElement3";
		this.radDropDownButtonElement3.Text = "radDropDownButtonElement3";
		this.radDropDownButtonElement3.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
		// 
		// radRibbonBarChunk4
		// 
		this.radRibbonBarChunk4.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radRibbonBarChunk4.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup7,
            this.radRibbonBarButtonGroup9});
		this.radRibbonBarChunk4.Name = "radRibbonBarChunk4";
		this.radRibbonBarChunk4.Orientation = System.Windows.Forms.Orientation.Vertical;
		this.radRibbonBarChunk4.Text = "Tools";
		// 
		// radRibbonBarButtonGroup7
		// 
		this.radRibbonBarButtonGroup7.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement16,
            this.radButtonElement17,
            this.radButtonElement18});
		this.radRibbonBarButtonGroup7.Margin = new System.Windows.Forms.Padding(2);
		this.radRibbonBarButtonGroup7.Name = "radRibbonBarButtonGroup7";
		this.radRibbonBarButtonGroup7.Text = "radRibbonBarButtonGroup7";
		this.radButtonElement16.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement16.Image = global::ThemeViewer.Properties.Resources.pen;
		this.radButtonElement16.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement16.MinSize = new System.Drawing.Size(22, 23);
		this.radButtonElement16.Name = "radButtonElement16";
		this.radButtonElement16.Text = "pen";
		this.radButtonElement17.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement17.Image = global::ThemeViewer.Properties.Resources.paintbucket;
		this.radButtonElement17.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement17.MinSize = new System.Drawing.Size(22, 23);
		this.radButtonElement17.Name = "radButtonElement17";
		this.radButtonElement17.Text = "paint bucket";
		this.radButtonElement18.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement18.Image = global::ThemeViewer.Properties.Resources.text;
		this.radButtonElement18.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement18.MinSize = new System.Drawing.Size(22, 23);
		this.radButtonElement18.Name = "radButtonElement18";
		this.radButtonElement18.Text = "text";
		// 
		// radRibbonBarButtonGroup9
		// 
		this.radRibbonBarButtonGroup9.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement9,
            this.radButtonElement14,
            this.radButtonElement15});
		this.radRibbonBarButtonGroup9.Margin = new System.Windows.Forms.Padding(2);
		this.radRibbonBarButtonGroup9.Name = "radRibbonBarButtonGroup9";
		this.radRibbonBarButtonGroup9.Text = "radRibbonBarButtonGroup9";
		this.radButtonElement9.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement9.Image = global::ThemeViewer.Properties.Resources.eraser;
		this.radButtonElement9.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement9.MinSize = new System.Drawing.Size(22, 23);
		this.radButtonElement9.Name = "radButtonElement9";
		this.radButtonElement9.Text = "erase";
		this.radButtonElement14.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement14.Image = global::ThemeViewer.Properties.Resources.Eyedropper;
		this.radButtonElement14.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement14.MinSize = new System.Drawing.Size(22, 23);
		this.radButtonElement14.Name = "radButtonElement14";
		this.radButtonElement14.Text = "eyedropper";
		this.radButtonElement15.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement15.Image = global::ThemeViewer.Properties.Resources.zoom;
		this.radButtonElement15.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement15.MinSize = new System.Drawing.Size(22, 23);
		this.radButtonElement15.Name = "radButtonElement15";
		this.radButtonElement15.Text = "zoom";
		// 
		// radRibbonBarGroup2
		// 
		this.radRibbonBarGroup2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radDropDownButtonElement4});
		this.radRibbonBarGroup2.Name = "radRibbonBarGroup2";
		this.radRibbonBarGroup2.Orientation = System.Windows.Forms.Orientation.Vertical;
		this.radRibbonBarGroup2.Text = "Brushes";
		this.radDropDownButtonElement4.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
		this.radDropDownButtonElement4.ArrowPosition = Telerik.WinControls.UI.DropDownButtonArrowPosition.Right;
		this.radDropDownButtonElement4.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
		this.radDropDownButtonElement4.ExpandArrowButton = false;
		this.radDropDownButtonElement4.Image = global::ThemeViewer.Properties.Resources.brush1;
		this.radDropDownButtonElement4.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radDropDownButtonElement4.MinSize = new System.Drawing.Size(0, 72);
		this.radDropDownButtonElement4.Name = "radDropDownButtonElement4";
		this.radDropDownButtonElement4.Text = "Brushes";
		this.radDropDownButtonElement4.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.radDropDownButtonElement4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		// 
		// radRibbonBarChunk10
		// 
		this.radRibbonBarChunk10.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radGalleryElement1,
            this.radRibbonBarButtonGroup10});
		this.radRibbonBarChunk10.Name = "radRibbonBarChunk10";
		this.radRibbonBarChunk10.Text = "Shapes";
		this.radGalleryElement1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radGalleryItem75,
            this.radGalleryItem1,
            this.radGalleryItem3,
            this.radGalleryItem76,
            this.radGalleryItem15,
            this.radGalleryItem7,
            this.radGalleryItem77,
            this.radGalleryItem16,
            this.radGalleryItem73,
            this.radGalleryItem5,
            this.radGalleryItem13,
            this.radGalleryItem14,
            this.radGalleryItem6,
            this.radGalleryItem74,
            this.radGalleryItem2,
            this.radGalleryItem8,
            this.radGalleryItem71,
            this.radGalleryItem72,
            this.radGalleryItem9,
            this.radGalleryItem10,
            this.radGalleryItem11,
            this.radGalleryItem4,
            this.radGalleryItem12});
		this.radGalleryElement1.ItemSelection = true;
		this.radGalleryElement1.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.radGalleryElement1.MaxColumns = 7;
		this.radGalleryElement1.MaxSize = new System.Drawing.Size(0, 60);
		this.radGalleryElement1.Name = "radGalleryElement1";
		this.radGalleryElement1.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
		this.radGalleryElement1.Text = "radGalleryElement1";
		this.radGalleryItem75.DescriptionText = "";
		this.radGalleryItem75.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem75.Image = global::ThemeViewer.Properties.Resources.line;
		this.radGalleryItem75.Name = "radGalleryItem75";
		this.radGalleryItem75.StretchHorizontally = false;
		this.radGalleryItem75.StretchVertically = false;
		this.radGalleryItem75.Text = "Line";
		this.radGalleryItem75.ToolTipText = "Line";
		this.radGalleryItem1.DescriptionText = "";
		this.radGalleryItem1.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem1.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem1.Image")));
		this.radGalleryItem1.Name = "radGalleryItem1";
		this.radGalleryItem1.StretchHorizontally = false;
		this.radGalleryItem1.StretchVertically = false;
		this.radGalleryItem1.Text = "Curve";
		this.radGalleryItem1.ToolTipText = "Curve";
		this.radGalleryItem3.DescriptionText = "";
		this.radGalleryItem3.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem3.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem3.Image")));
		this.radGalleryItem3.Name = "radGalleryItem3";
		this.radGalleryItem3.StretchHorizontally = false;
		this.radGalleryItem3.StretchVertically = false;
		this.radGalleryItem3.Text = "Oval";
		this.radGalleryItem3.ToolTipText = "Oval";
		this.radGalleryItem76.DescriptionText = "";
		this.radGalleryItem76.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem76.Image = global::ThemeViewer.Properties.Resources.rectangle;
		this.radGalleryItem76.Name = "radGalleryItem76";
		this.radGalleryItem76.StretchHorizontally = false;
		this.radGalleryItem76.StretchVertically = false;
		this.radGalleryItem76.Text = "Rectangle";
		this.radGalleryItem76.ToolTipText = "Rectangle";
		this.radGalleryItem15.DescriptionText = "";
		this.radGalleryItem15.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem15.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem15.Image")));
		this.radGalleryItem15.Name = "radGalleryItem15";
		this.radGalleryItem15.StretchHorizontally = false;
		this.radGalleryItem15.StretchVertically = false;
		this.radGalleryItem15.Text = "Rounded rectangle";
		this.radGalleryItem15.ToolTipText = "Rounded rectangle";
		this.radGalleryItem7.DescriptionText = "";
		this.radGalleryItem7.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem7.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem7.Image")));
		this.radGalleryItem7.Name = "radGalleryItem7";
		this.radGalleryItem7.StretchHorizontally = false;
		this.radGalleryItem7.StretchVertically = false;
		this.radGalleryItem7.Text = "Polygon";
		this.radGalleryItem77.DescriptionText = "";
		this.radGalleryItem77.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem77.Image = global::ThemeViewer.Properties.Resources.triangle;
		this.radGalleryItem77.Name = "radGalleryItem77";
		this.radGalleryItem77.StretchHorizontally = false;
		this.radGalleryItem77.StretchVertically = false;
		this.radGalleryItem77.Text = "Triangle";
		this.radGalleryItem77.ToolTipText = "Triangle";
		this.radGalleryItem16.DescriptionText = "";
		this.radGalleryItem16.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem16.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem16.Image")));
		this.radGalleryItem16.Name = "radGalleryItem16";
		this.radGalleryItem16.StretchHorizontally = false;
		this.radGalleryItem16.StretchVertically = false;
		this.radGalleryItem16.Text = "Right triangle";
		this.radGalleryItem16.ToolTipText = "Right triangle";
		this.radGalleryItem73.DescriptionText = "";
		this.radGalleryItem73.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem73.Image = global::ThemeViewer.Properties.Resources.turned_rectangle;
		this.radGalleryItem73.Name = "radGalleryItem73";
		this.radGalleryItem73.StretchHorizontally = false;
		this.radGalleryItem73.StretchVertically = false;
		this.radGalleryItem73.Text = "Diamond";
		this.radGalleryItem73.ToolTipText = "Diamond";
		this.radGalleryItem5.DescriptionText = "";
		this.radGalleryItem5.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem5.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem5.Image")));
		this.radGalleryItem5.Name = "radGalleryItem5";
		this.radGalleryItem5.StretchHorizontally = false;
		this.radGalleryItem5.StretchVertically = false;
		this.radGalleryItem5.Text = "Pendagon";
		this.radGalleryItem5.ToolTipText = "Pendagon";
		this.radGalleryItem13.DescriptionText = "";
		this.radGalleryItem13.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem13.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem13.Image")));
		this.radGalleryItem13.Name = "radGalleryItem13";
		this.radGalleryItem13.StretchHorizontally = false;
		this.radGalleryItem13.StretchVertically = false;
		this.radGalleryItem13.Text = "Hexagon";
		this.radGalleryItem13.ToolTipText = "Hexagon";
		this.radGalleryItem14.DescriptionText = "";
		this.radGalleryItem14.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem14.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem14.Image")));
		this.radGalleryItem14.Name = "radGalleryItem14";
		this.radGalleryItem14.StretchHorizontally = false;
		this.radGalleryItem14.StretchVertically = false;
		this.radGalleryItem14.Text = "Right arrow";
		this.radGalleryItem14.ToolTipText = "Right arrow";
		this.radGalleryItem6.DescriptionText = "";
		this.radGalleryItem6.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem6.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem6.Image")));
		this.radGalleryItem6.Name = "radGalleryItem6";
		this.radGalleryItem6.StretchHorizontally = false;
		this.radGalleryItem6.StretchVertically = false;
		this.radGalleryItem6.Text = "Left arrow";
		this.radGalleryItem6.ToolTipText = "Left arrow";
		this.radGalleryItem74.DescriptionText = "";
		this.radGalleryItem74.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem74.Image = global::ThemeViewer.Properties.Resources.up_arrow;
		this.radGalleryItem74.Name = "radGalleryItem74";
		this.radGalleryItem74.StretchHorizontally = false;
		this.radGalleryItem74.StretchVertically = false;
		this.radGalleryItem74.Text = "Up arrow";
		this.radGalleryItem74.ToolTipText = "Up arrow";
		this.radGalleryItem2.DescriptionText = "";
		this.radGalleryItem2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem2.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem2.Image")));
		this.radGalleryItem2.Name = "radGalleryItem2";
		this.radGalleryItem2.StretchHorizontally = false;
		this.radGalleryItem2.StretchVertically = false;
		this.radGalleryItem2.Text = "Down arrow";
		this.radGalleryItem2.ToolTipText = "Down arrow";
		this.radGalleryItem2.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
		this.radGalleryItem8.DescriptionText = "";
		this.radGalleryItem8.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem8.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem8.Image")));
		this.radGalleryItem8.Name = "radGalleryItem8";
		this.radGalleryItem8.StretchHorizontally = false;
		this.radGalleryItem8.StretchVertically = false;
		this.radGalleryItem8.Text = "Four-point star";
		this.radGalleryItem8.ToolTipText = "Four-point star";
		this.radGalleryItem8.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
		this.radGalleryItem71.DescriptionText = "";
		this.radGalleryItem71.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem71.Image = global::ThemeViewer.Properties.Resources.star;
		this.radGalleryItem71.Name = "radGalleryItem71";
		this.radGalleryItem71.StretchHorizontally = false;
		this.radGalleryItem71.StretchVertically = false;
		this.radGalleryItem71.Text = "Five-point star";
		this.radGalleryItem71.ToolTipText = "Five-point star";
		this.radGalleryItem71.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
		this.radGalleryItem72.DescriptionText = "";
		this.radGalleryItem72.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem72.Image = global::ThemeViewer.Properties.Resources.star1;
		this.radGalleryItem72.Name = "radGalleryItem72";
		this.radGalleryItem72.StretchHorizontally = false;
		this.radGalleryItem72.StretchVertically = false;
		this.radGalleryItem72.Text = "Six-point star";
		this.radGalleryItem72.ToolTipText = "Six-point star";
		this.radGalleryItem72.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
		this.radGalleryItem9.DescriptionText = "";
		this.radGalleryItem9.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem9.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem9.Image")));
		this.radGalleryItem9.Name = "radGalleryItem9";
		this.radGalleryItem9.StretchHorizontally = false;
		this.radGalleryItem9.StretchVertically = false;
		this.radGalleryItem9.Text = "Round rectangular callout";
		this.radGalleryItem9.ToolTipText = "Round rectangular callout";
		this.radGalleryItem9.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
		this.radGalleryItem10.DescriptionText = "";
		this.radGalleryItem10.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem10.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem10.Image")));
		this.radGalleryItem10.Name = "radGalleryItem10";
		this.radGalleryItem10.StretchHorizontally = false;
		this.radGalleryItem10.StretchVertically = false;
		this.radGalleryItem10.Text = "Oval callout";
		this.radGalleryItem10.ToolTipText = "Oval callout";
		this.radGalleryItem10.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
		this.radGalleryItem11.DescriptionText = "";
		this.radGalleryItem11.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem11.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem11.Image")));
		this.radGalleryItem11.Name = "radGalleryItem11";
		this.radGalleryItem11.StretchHorizontally = false;
		this.radGalleryItem11.StretchVertically = false;
		this.radGalleryItem11.Text = "Cloud callout";
		this.radGalleryItem11.ToolTipText = "Cloud callout";
		this.radGalleryItem11.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
		this.radGalleryItem4.DescriptionText = "";
		this.radGalleryItem4.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem4.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem4.Image")));
		this.radGalleryItem4.Name = "radGalleryItem4";
		this.radGalleryItem4.StretchHorizontally = false;
		this.radGalleryItem4.StretchVertically = false;
		this.radGalleryItem4.Text = "Heart";
		this.radGalleryItem4.ToolTipText = "Heart";
		this.radGalleryItem4.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
		this.radGalleryItem12.DescriptionText = "";
		this.radGalleryItem12.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radGalleryItem12.Image = ((System.Drawing.Image)(resources.GetObject("radGalleryItem12.Image")));
		this.radGalleryItem12.Name = "radGalleryItem12";
		this.radGalleryItem12.StretchHorizontally = false;
		this.radGalleryItem12.StretchVertically = false;
		this.radGalleryItem12.Text = "Lightning";
		this.radGalleryItem12.ToolTipText = "Lightning";
		this.radGalleryItem12.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
		// 
		// radRibbonBarButtonGroup10
		// 
		this.radRibbonBarButtonGroup10.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radDropDownButtonElement5,
            this.radDropDownButtonElement9});
		this.radRibbonBarButtonGroup10.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
		this.radRibbonBarButtonGroup10.Name = "radRibbonBarButtonGroup10";
		this.radRibbonBarButtonGroup10.Orientation = System.Windows.Forms.Orientation.Vertical;
		this.radRibbonBarButtonGroup10.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
		this.radRibbonBarButtonGroup10.ShowBackColor = false;
		this.radRibbonBarButtonGroup10.ShowBorder = false;
		this.radRibbonBarButtonGroup10.Text = "radRibbonBarButtonGroup10";
		this.radDropDownButtonElement5.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
		this.radDropDownButtonElement5.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
		this.radDropDownButtonElement5.ExpandArrowButton = false;
		this.radDropDownButtonElement5.Image = global::ThemeViewer.Properties.Resources.outline;
		this.radDropDownButtonElement5.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
		this.radDropDownButtonElement5.Name = "radDropDownButtonElement5";
		this.radDropDownButtonElement5.Text = "Outline";
		this.radDropDownButtonElement5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
		this.radDropDownButtonElement5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.radDropDownButtonElement9.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
		this.radDropDownButtonElement9.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
		this.radDropDownButtonElement9.ExpandArrowButton = false;
		this.radDropDownButtonElement9.Image = global::ThemeViewer.Properties.Resources.fill;
		this.radDropDownButtonElement9.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
		this.radDropDownButtonElement9.Name = "radDropDownButtonElement9";
		this.radDropDownButtonElement9.Text = "Fill";
		this.radDropDownButtonElement9.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
		this.radDropDownButtonElement9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		// 
		// radRibbonBarGroup4
		// 
		this.radRibbonBarGroup4.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radDropDownButtonElement8});
		this.radRibbonBarGroup4.Name = "radRibbonBarGroup4";
		this.radRibbonBarGroup4.Text = "Size";
		this.radDropDownButtonElement8.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
		this.radDropDownButtonElement8.ArrowPosition = Telerik.WinControls.UI.DropDownButtonArrowPosition.Right;
		this.radDropDownButtonElement8.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
		this.radDropDownButtonElement8.ExpandArrowButton = false;
		this.radDropDownButtonElement8.Image = global::ThemeViewer.Properties.Resources.size;
		this.radDropDownButtonElement8.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.radDropDownButtonElement8.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
		this.radDropDownButtonElement8.Name = "radDropDownButtonElement8";
		this.radDropDownButtonElement8.Text = "Size";
		this.radDropDownButtonElement8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		// 
		// radRibbonBarGroup5
		// 
		this.radRibbonBarGroup5.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement25,
            this.radButtonElement26,
            this.radRibbonBarButtonGroup14,
            this.radButtonElement49});
		this.radRibbonBarGroup5.Name = "radRibbonBarGroup5";
		this.radRibbonBarGroup5.Text = "Colors";
		this.radButtonElement25.Image = global::ThemeViewer.Properties.Resources.black_rect;
		this.radButtonElement25.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement25.Name = "radButtonElement25";
		this.radButtonElement25.Text = "<html> Color <br> 1";
		this.radButtonElement25.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.radButtonElement26.Image = global::ThemeViewer.Properties.Resources.white_rect;
		this.radButtonElement26.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement26.Name = "radButtonElement26";
		this.radButtonElement26.Text = "<html> Color <br> 2";
		this.radButtonElement26.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.radRibbonBarButtonGroup14.Name = "radRibbonBarButtonGroup14";
		this.radRibbonBarButtonGroup14.Orientation = System.Windows.Forms.Orientation.Vertical;
		this.radRibbonBarButtonGroup14.ShowBackColor = false;
		this.radRibbonBarButtonGroup14.Text = "radRibbonBarButtonGroup14";
		// 
		// radButtonElement49
		// 
		this.radButtonElement49.Image = global::ThemeViewer.Properties.Resources.edit_color;
		this.radButtonElement49.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement49.Name = "radButtonElement49";
		this.radButtonElement49.Text = "<html> Edit <br> Colors";
		this.radButtonElement49.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		// 
		// radRibbonBarCommandTab2
		// 
		this.radRibbonBarCommandTab2.Alignment = System.Drawing.ContentAlignment.BottomLeft;
		this.radRibbonBarCommandTab2.CanFocus = true;
		this.radRibbonBarCommandTab2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroup1,
            this.radRibbonBarGroup6,
            this.radRibbonBarGroup7,
            this.radRibbonBarGroup14});
		this.radRibbonBarCommandTab2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
		this.radRibbonBarCommandTab2.Name = "radRibbonBarCommandTab2";
		this.radRibbonBarCommandTab2.StretchHorizontally = false;
		this.radRibbonBarCommandTab2.Text = "View";
		// 
		// radRibbonBarGroup1
		// 
		this.radRibbonBarGroup1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement5,
            this.radButtonElement29,
            this.radButtonElement30});
		this.radRibbonBarGroup1.Name = "radRibbonBarGroup1";
		this.radRibbonBarGroup1.Text = "Zoom";
		this.radButtonElement5.Image = global::ThemeViewer.Properties.Resources.zoom_plus;
		this.radButtonElement5.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement5.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
		this.radButtonElement5.Name = "radButtonElement5";
		this.radButtonElement5.Text = "<html>Zoom <br>in";
		this.radButtonElement5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.radButtonElement29.Image = global::ThemeViewer.Properties.Resources.zoom_negative;
		this.radButtonElement29.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
		this.radButtonElement29.Name = "radButtonElement29";
		this.radButtonElement29.Text = "<html>Zoom <br>out";
		this.radButtonElement29.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.radButtonElement30.Image = global::ThemeViewer.Properties.Resources.fill_zoom;
		this.radButtonElement30.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement30.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
		this.radButtonElement30.Name = "radButtonElement30";
		this.radButtonElement30.Text = "<html>100 <br> %";
		this.radButtonElement30.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		// 
		// radRibbonBarGroup6
		// 
		this.radRibbonBarGroup6.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radCheckBoxElement1,
            this.radCheckBoxElement2,
            this.radCheckBoxElement3});
		this.radRibbonBarGroup6.Name = "radRibbonBarGroup6";
		this.radRibbonBarGroup6.Orientation = System.Windows.Forms.Orientation.Vertical;
		this.radRibbonBarGroup6.Text = "Show or hide";
		this.radCheckBoxElement1.Checked = false;
		this.radCheckBoxElement1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
		this.radCheckBoxElement1.Name = "radCheckBoxElement1";
		this.radCheckBoxElement1.ReadOnly = false;
		this.radCheckBoxElement1.StretchVertically = false;
		this.radCheckBoxElement1.Text = "Rules";
		this.radCheckBoxElement2.Checked = false;
		this.radCheckBoxElement2.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
		this.radCheckBoxElement2.Name = "radCheckBoxElement2";
		this.radCheckBoxElement2.ReadOnly = false;
		this.radCheckBoxElement2.StretchVertically = false;
		this.radCheckBoxElement2.Text = "Gridline";
		this.radCheckBoxElement3.Checked = false;
		this.radCheckBoxElement3.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
		this.radCheckBoxElement3.Name = "radCheckBoxElement3";
		this.radCheckBoxElement3.ReadOnly = false;
		this.radCheckBoxElement3.StretchVertically = false;
		this.radCheckBoxElement3.Text = "Status bar";
		// 
		// radRibbonBarGroup7
		// 
		this.radRibbonBarGroup7.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement31,
            this.radButtonElement32});
		this.radRibbonBarGroup7.Name = "radRibbonBarGroup7";
		this.radRibbonBarGroup7.Text = "Display";
		this.radButtonElement31.Image = global::ThemeViewer.Properties.Resources.fill_screen;
		this.radButtonElement31.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement31.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
		this.radButtonElement31.Name = "radButtonElement31";
		this.radButtonElement31.Text = "<html>Full <br>screen";
		this.radButtonElement31.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.radButtonElement32.Image = global::ThemeViewer.Properties.Resources.thumbnail_active;
		this.radButtonElement32.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement32.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
		this.radButtonElement32.Name = "radButtonElement32";
		this.radButtonElement32.Text = "Thumbnail";
		this.radButtonElement32.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		// 
		// radRibbonBarGroup14
		// 
		this.radRibbonBarGroup14.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement46,
            this.radButtonElement50,
            this.radButtonElement51});
		this.radRibbonBarGroup14.Name = "radRibbonBarGroup14";
		this.radRibbonBarGroup14.Orientation = System.Windows.Forms.Orientation.Vertical;
		this.radRibbonBarGroup14.Text = "Themes";
		this.radButtonElement46.Image = global::ThemeViewer.Properties.Resources.Black;
		this.radButtonElement46.Name = "radButtonElement46";
		this.radButtonElement46.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
		this.radButtonElement46.Text = "Office 2010 Black";
		this.radButtonElement46.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.radButtonElement46.Click += new System.EventHandler(this.radButtonElement46_Click);
		this.radButtonElement50.Image = global::ThemeViewer.Properties.Resources.Blue;
		this.radButtonElement50.Name = "radButtonElement50";
		this.radButtonElement50.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
		this.radButtonElement50.Text = "Office 2010 Blue";
		this.radButtonElement50.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.radButtonElement50.Click += new System.EventHandler(this.radButtonElement50_Click);
		this.radButtonElement51.Image = global::ThemeViewer.Properties.Resources.Silver;
		this.radButtonElement51.Name = "radButtonElement51";
		this.radButtonElement51.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
		this.radButtonElement51.Text = "Office 2010 Silver";
		this.radButtonElement51.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.radButtonElement51.Click += new System.EventHandler(this.radButtonElement51_Click);
		// 
		// radRibbonBarCommandTab3
		// 
		this.radRibbonBarCommandTab3.Alignment = System.Drawing.ContentAlignment.BottomLeft;
		this.radRibbonBarCommandTab3.CanFocus = true;
		this.radRibbonBarCommandTab3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroup9,
            this.radRibbonBarGroup11,
            this.radRibbonBarGroup12,
            this.radRibbonBarGroup13});
		this.radRibbonBarCommandTab3.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
		this.radRibbonBarCommandTab3.Name = "radRibbonBarCommandTab3";
		this.radRibbonBarCommandTab3.StretchHorizontally = false;
		this.radRibbonBarCommandTab3.Text = "Text";
		// 
		// radRibbonBarGroup9
		// 
		this.radRibbonBarGroup9.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radDropDownButtonElement12,
            this.radRibbonBarButtonGroup3});
		this.radRibbonBarGroup9.Name = "radRibbonBarGroup9";
		this.radRibbonBarGroup9.Text = "Clipboard";
		this.radDropDownButtonElement12.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
		this.radDropDownButtonElement12.ArrowPosition = Telerik.WinControls.UI.DropDownButtonArrowPosition.Right;
		this.radDropDownButtonElement12.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
		this.radDropDownButtonElement12.ExpandArrowButton = false;
		this.radDropDownButtonElement12.Image = global::ThemeViewer.Properties.Resources.new_paste_32;
		this.radDropDownButtonElement12.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.radDropDownButtonElement12.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
		this.radDropDownButtonElement12.Name = "radDropDownButtonElement12";
		this.radDropDownButtonElement12.Text = "Paste";
		this.radDropDownButtonElement12.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.radDropDownButtonElement12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		// 
		// radRibbonBarButtonGroup3
		// 
		this.radRibbonBarButtonGroup3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement52,
            this.radButtonElement53,
            this.radButtonElement40});
		this.radRibbonBarButtonGroup3.Name = "radRibbonBarButtonGroup3";
		this.radRibbonBarButtonGroup3.Orientation = System.Windows.Forms.Orientation.Vertical;
		this.radRibbonBarButtonGroup3.Text = "radRibbonBarButtonGroup3";
		this.radButtonElement52.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement52.Image")));
		this.radButtonElement52.ImageIndex = 6;
		this.radButtonElement52.ImageKey = "";
		this.radButtonElement52.Name = "radButtonElement52";
		this.radButtonElement52.ShowBorder = false;
		this.radButtonElement52.Text = "Cut";
		this.radButtonElement52.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.radButtonElement53.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement53.Image")));
		this.radButtonElement53.ImageIndex = 4;
		this.radButtonElement53.Name = "radButtonElement53";
		this.radButtonElement53.ShowBorder = false;
		this.radButtonElement53.Text = "Copy";
		this.radButtonElement53.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.radButtonElement40.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement40.Image")));
		this.radButtonElement40.ImageIndex = 25;
		this.radButtonElement40.Name = "radButtonElement40";
		this.radButtonElement40.ShowBorder = false;
		this.radButtonElement40.Text = "Paste";
		this.radButtonElement40.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		// 
		// radRibbonBarGroup11
		// 
		this.radRibbonBarGroup11.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup25,
            this.radRibbonBarButtonGroup26});
		this.radRibbonBarGroup11.Name = "radRibbonBarGroup11";
		this.radRibbonBarGroup11.Orientation = System.Windows.Forms.Orientation.Vertical;
		this.radRibbonBarGroup11.Text = "Font";
		this.radRibbonBarButtonGroup25.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radDropDownListElement1,
            this.radDropDownListElement2});
		this.radRibbonBarButtonGroup25.Name = "radRibbonBarButtonGroup25";
		this.radRibbonBarButtonGroup25.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
		this.radRibbonBarButtonGroup25.ShowBackColor = false;
		this.radRibbonBarButtonGroup25.ShowBorder = false;
		this.radRibbonBarButtonGroup25.Text = "radRibbonBarButtonGroup25";
		this.radDropDownListElement1.AccessibleDescription = "Calibri (Body)";
		this.radDropDownListElement1.AccessibleName = "Calibri (Body)";
		this.radDropDownListElement1.ArrowButtonMinWidth = 17;
		this.radDropDownListElement1.AutoCompleteAppend = null;
		this.radDropDownListElement1.AutoCompleteDataSource = null;
		this.radDropDownListElement1.AutoCompleteDisplayMember = null;
		this.radDropDownListElement1.AutoCompleteSuggest = null;
		this.radDropDownListElement1.AutoCompleteValueMember = null;
		this.radDropDownListElement1.DataMember = "";
		this.radDropDownListElement1.DataSource = null;
		this.radDropDownListElement1.DefaultValue = null;
		this.radDropDownListElement1.DisplayMember = "";
		this.radDropDownListElement1.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
		this.radDropDownListElement1.DropDownAnimationEnabled = true;
		this.radDropDownListElement1.EditableElementText = "";
		this.radDropDownListElement1.EditorElement = this.radDropDownListElement1;
		this.radDropDownListElement1.EditorManager = null;
		this.radDropDownListElement1.Filter = null;
		this.radDropDownListElement1.FilterExpression = "";
		this.radDropDownListElement1.Focusable = true;
		this.radDropDownListElement1.FormatString = "{0}";
		this.radDropDownListElement1.FormattingEnabled = true;
		this.radDropDownListElement1.ItemHeight = 18;
		radListDataItem6.Text = "Calibri (Body)";
		radListDataItem7.Text = "Arial";
		radListDataItem8.Text = "Tahoma";
		radListDataItem9.Text = "Verdana";
		radListDataItem10.Text = "Times New Roman";
		radListDataItem11.Text = "Cambria";
		this.radDropDownListElement1.Items.Add(radListDataItem6);
		this.radDropDownListElement1.Items.Add(radListDataItem7);
		this.radDropDownListElement1.Items.Add(radListDataItem8);
		this.radDropDownListElement1.Items.Add(radListDataItem9);
		this.radDropDownListElement1.Items.Add(radListDataItem10);
		this.radDropDownListElement1.Items.Add(radListDataItem11);
		this.radDropDownListElement1.MaxDropDownItems = 0;
		this.radDropDownListElement1.MaxLength = 32767;
		this.radDropDownListElement1.MaxValue = null;
		this.radDropDownListElement1.MinSize = new System.Drawing.Size(140, 0);
		this.radDropDownListElement1.MinValue = null;
		this.radDropDownListElement1.Name = "radDropDownListElement1";
		this.radDropDownListElement1.NullValue = null;
		this.radDropDownListElement1.OwnerOffset = 0;
		this.radDropDownListElement1.ShowImageInEditorArea = true;
		this.radDropDownListElement1.SortStyle = Telerik.WinControls.Enumerations.SortStyle.Descending;
		this.radDropDownListElement1.StretchVertically = false;
		this.radDropDownListElement1.Value = null;
		this.radDropDownListElement1.ValueMember = "";
		this.radDropDownListElement2.AccessibleDescription = "8";
		this.radDropDownListElement2.AccessibleName = "8";
		this.radDropDownListElement2.ArrowButtonMinWidth = 17;
		this.radDropDownListElement2.AutoCompleteAppend = null;
		this.radDropDownListElement2.AutoCompleteDataSource = null;
		this.radDropDownListElement2.AutoCompleteDisplayMember = null;
		this.radDropDownListElement2.AutoCompleteSuggest = null;
		this.radDropDownListElement2.AutoCompleteValueMember = null;
		this.radDropDownListElement2.DataMember = "";
		this.radDropDownListElement2.DataSource = null;
		this.radDropDownListElement2.DefaultValue = null;
		this.radDropDownListElement2.DisplayMember = "";
		this.radDropDownListElement2.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
		this.radDropDownListElement2.DropDownAnimationEnabled = true;
		this.radDropDownListElement2.EditableElementText = "";
		this.radDropDownListElement2.EditorElement = this.radDropDownListElement2;
		this.radDropDownListElement2.EditorManager = null;
		this.radDropDownListElement2.Filter = null;
		this.radDropDownListElement2.FilterExpression = "";
		this.radDropDownListElement2.Focusable = true;
		this.radDropDownListElement2.FormatString = "{0}";
		this.radDropDownListElement2.FormattingEnabled = true;
		this.radDropDownListElement2.ItemHeight = 18;
		radListDataItem12.Text = "8";
		radListDataItem13.Text = "9";
		radListDataItem14.Text = "10";
		radListDataItem15.Text = "11";
		radListDataItem16.Text = "12";
		radListDataItem17.Text = "14";
		radListDataItem18.Text = "16";
		radListDataItem19.Text = "18";
		this.radDropDownListElement2.Items.Add(radListDataItem12);
		this.radDropDownListElement2.Items.Add(radListDataItem13);
		this.radDropDownListElement2.Items.Add(radListDataItem14);
		this.radDropDownListElement2.Items.Add(radListDataItem15);
		this.radDropDownListElement2.Items.Add(radListDataItem16);
		this.radDropDownListElement2.Items.Add(radListDataItem17);
		this.radDropDownListElement2.Items.Add(radListDataItem18);
		this.radDropDownListElement2.Items.Add(radListDataItem19);
		this.radDropDownListElement2.MaxDropDownItems = 0;
		this.radDropDownListElement2.MaxLength = 32767;
		this.radDropDownListElement2.MaxSize = new System.Drawing.Size(45, 0);
		this.radDropDownListElement2.MaxValue = null;
		this.radDropDownListElement2.MinSize = new System.Drawing.Size(140, 0);
		this.radDropDownListElement2.MinValue = null;
		this.radDropDownListElement2.Name = "radDropDownListElement2";
		this.radDropDownListElement2.NullValue = null;
		this.radDropDownListElement2.OwnerOffset = 0;
		this.radDropDownListElement2.ShowImageInEditorArea = true;
		this.radDropDownListElement2.SortStyle = Telerik.WinControls.Enumerations.SortStyle.Descending;
		this.radDropDownListElement2.StretchVertically = false;
		this.radDropDownListElement2.Value = null;
		this.radDropDownListElement2.ValueMember = "";
		this.radRibbonBarButtonGroup26.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup30,
            this.radRibbonBarButtonGroup31});
		this.radRibbonBarButtonGroup26.Name = "radRibbonBarButtonGroup26";
		this.radRibbonBarButtonGroup26.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
		this.radRibbonBarButtonGroup26.ShowBackColor = false;
		this.radRibbonBarButtonGroup26.ShowBorder = false;
		this.radRibbonBarButtonGroup26.Text = "radRibbonBarButtonGroup26";
		this.radRibbonBarButtonGroup30.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement75,
            this.radButtonElement86,
            this.radButtonElement87,
            this.radButtonElement88,
            this.radButtonElement89,
            this.radButtonElement90});
		this.radRibbonBarButtonGroup30.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
		this.radRibbonBarButtonGroup30.Name = "radRibbonBarButtonGroup30";
		this.radRibbonBarButtonGroup30.Text = "radRibbonBarButtonGroup30";
		this.radButtonElement75.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement75.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement75.Image")));
		this.radButtonElement75.ImageIndex = 1;
		this.radButtonElement75.Name = "radButtonElement75";
		this.radButtonElement75.Text = "radButtonElement75";
		this.radButtonElement86.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement86.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement86.Image")));
		this.radButtonElement86.ImageIndex = 16;
		this.radButtonElement86.Name = "radButtonElement86";
		this.radButtonElement86.Text = "radButtonElement86";
		this.radButtonElement87.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement87.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement87.Image")));
		this.radButtonElement87.ImageIndex = 26;
		this.radButtonElement87.Name = "radButtonElement87";
		this.radButtonElement87.Text = "radButtonElement87";
		this.radButtonElement88.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement88.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement88.Image")));
		this.radButtonElement88.ImageIndex = 22;
		this.radButtonElement88.Name = "radButtonElement88";
		this.radButtonElement88.Text = "radButtonElement88";
		this.radButtonElement89.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement89.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement89.Image")));
		this.radButtonElement89.ImageIndex = 23;
		this.radButtonElement89.Name = "radButtonElement89";
		this.radButtonElement89.Text = "radButtonElement89";
		this.radButtonElement90.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement90.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement90.Image")));
		this.radButtonElement90.ImageIndex = 24;
		this.radButtonElement90.Name = "radButtonElement90";
		this.radButtonElement90.Text = "radButtonElement90";
		this.radRibbonBarButtonGroup31.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement91,
            this.radButtonElement92});
		this.radRibbonBarButtonGroup31.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
		this.radRibbonBarButtonGroup31.Name = "radRibbonBarButtonGroup31";
		this.radRibbonBarButtonGroup31.Text = "radRibbonBarButtonGroup31";
		this.radButtonElement91.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement91.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement91.Image")));
		this.radButtonElement91.ImageIndex = 43;
		this.radButtonElement91.Name = "radButtonElement91";
		this.radButtonElement91.Text = "radButtonElement91";
		this.radButtonElement92.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement92.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement92.Image")));
		this.radButtonElement92.ImageIndex = 42;
		this.radButtonElement92.Name = "radButtonElement92";
		this.radButtonElement92.Text = "radButtonElement92";
		// 
		// radRibbonBarGroup12
		// 
		this.radRibbonBarGroup12.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement76,
            this.radButtonElement77});
		this.radRibbonBarGroup12.Name = "radRibbonBarGroup12";
		this.radRibbonBarGroup12.Orientation = System.Windows.Forms.Orientation.Vertical;
		this.radRibbonBarGroup12.Text = "Background";
		this.radButtonElement76.Image = global::ThemeViewer.Properties.Resources.Opaque;
		this.radButtonElement76.Name = "radButtonElement76";
		this.radButtonElement76.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
		this.radButtonElement76.Text = "Opaque";
		this.radButtonElement76.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
		this.radButtonElement76.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.radButtonElement77.Image = global::ThemeViewer.Properties.Resources.transparent;
		this.radButtonElement77.Name = "radButtonElement77";
		this.radButtonElement77.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
		this.radButtonElement77.Text = "Transperant";
		this.radButtonElement77.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
		this.radButtonElement77.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		// 
		// radRibbonBarGroup13
		// 
		this.radRibbonBarGroup13.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement27,
            this.radButtonElement44,
            this.radRibbonBarButtonGroup15,
            this.radButtonElement45});
		this.radRibbonBarGroup13.Name = "radRibbonBarGroup13";
		this.radRibbonBarGroup13.Text = "Colors";
		this.radButtonElement27.Image = global::ThemeViewer.Properties.Resources.black_rect;
		this.radButtonElement27.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement27.Name = "radButtonElement27";
		this.radButtonElement27.Text = "<html>Color <br>1";
		this.radButtonElement27.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.radButtonElement44.Image = global::ThemeViewer.Properties.Resources.white_rect;
		this.radButtonElement44.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement44.Name = "radButtonElement44";
		this.radButtonElement44.Text = "<html>Color <br>2";
		this.radButtonElement44.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.radRibbonBarButtonGroup15.Name = "radRibbonBarButtonGroup15";
		this.radRibbonBarButtonGroup15.Text = "radRibbonBarButtonGroup15";
		// 
		// radButtonElement45
		// 
		this.radButtonElement45.Image = global::ThemeViewer.Properties.Resources.edit_color;
		this.radButtonElement45.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.radButtonElement45.Name = "radButtonElement45";
		this.radButtonElement45.Text = "<html>Edit <br>colors";
		this.radButtonElement45.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.contextualTabGroup1.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.Auto;
		this.contextualTabGroup1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(165)))), ((int)(((byte)(226)))), ((int)(((byte)(142)))));
		this.contextualTabGroup1.Name = "contextualTabGroup1";
		this.contextualTabGroup1.Text = "Themes";
		// 
		// radButtonElement41
		// 
		this.radButtonElement41.CanFocus = true;
		this.radButtonElement41.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement41.Image = global::ThemeViewer.Properties.Resources.msIcon1;
		this.radButtonElement41.MaxSize = new System.Drawing.Size(0, 18);
		this.radButtonElement41.Name = "radButtonElement41";
		this.radButtonElement41.Padding = new System.Windows.Forms.Padding(3, 2, 3, 3);
		this.radButtonElement41.StretchHorizontally = false;
		this.radButtonElement41.StretchVertically = false;
		this.radButtonElement41.Text = "New";
		this.radButtonElement41.ZIndex = 3;
		// 
		// radButtonElement42
		// 
		this.radButtonElement42.CanFocus = true;
		this.radButtonElement42.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement42.Image = global::ThemeViewer.Properties.Resources.msIcon3;
		this.radButtonElement42.MaxSize = new System.Drawing.Size(0, 18);
		this.radButtonElement42.Name = "radButtonElement42";
		this.radButtonElement42.Padding = new System.Windows.Forms.Padding(3, 2, 3, 3);
		this.radButtonElement42.StretchHorizontally = false;
		this.radButtonElement42.StretchVertically = false;
		this.radButtonElement42.Text = "Save";
		this.radButtonElement42.ZIndex = 2;
		// 
		// radButtonElement47
		// 
		this.radButtonElement47.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement47.Image = global::ThemeViewer.Properties.Resources.undo;
		this.radButtonElement47.MaxSize = new System.Drawing.Size(0, 18);
		this.radButtonElement47.Name = "radButtonElement47";
		this.radButtonElement47.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
		this.radButtonElement47.StretchHorizontally = false;
		this.radButtonElement47.StretchVertically = false;
		this.radButtonElement47.Text = "Undo";
		this.radButtonElement47.ZIndex = 1;
		// 
		// radButtonElement48
		// 
		this.radButtonElement48.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
		this.radButtonElement48.Image = global::ThemeViewer.Properties.Resources.print1;
		this.radButtonElement48.MaxSize = new System.Drawing.Size(0, 18);
		this.radButtonElement48.Name = "radButtonElement48";
		this.radButtonElement48.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
		this.radButtonElement48.StretchHorizontally = false;
		this.radButtonElement48.StretchVertically = false;
		this.radButtonElement48.Text = "Print";
		this.radButtonElement48.ZIndex = 0;
		// 
		// RibbonAndBackstageViewForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(792, 595);
		this.Controls.Add(this.radRibbonBarBackstageView1);
		this.Controls.Add(this.radRibbonBar1);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MainMenuStrip = null;
		this.Name = "RibbonAndBackstageViewForm";
		this.RootElement.ApplyShapeToControl = true;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Ribbon Bar And Backstage View";
		this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.RibbonAndBackstageViewForm_HelpButtonClicked);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RibbonAndBackstageViewForm_FormClosing);
		((System.ComponentModel.ISupportInitialize)(this.radRibbonBar1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radRibbonBarBackstageView1)).EndInit();
		this.radRibbonBarBackstageView1.ResumeLayout(false);
		this.backstageViewPage1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.radButton4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton6)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton5)).EndInit();
		this.backstageViewPage2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
		this.radPageView1.ResumeLayout(false);
		this.radPageViewPage1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
		this.radGroupBox2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton7)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
		this.radGroupBox1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
		this.radPageViewPage2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
		this.radGroupBox3.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.radButton8)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton9)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
		this.radGroupBox4.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.radButton10)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton11)).EndInit();
		this.radPageViewPage3.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.radButton14)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton13)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton12)).EndInit();
		this.radPageViewPage4.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.radListControl1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radDropDownListElement1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radDropDownListElement2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

    }

    public RibbonAndBackstageViewForm(MainThemeViewerForm parentForm)
    {
        this.InitializeComponent();
        this.parentForm = parentForm;
        this.radRibbonBar1.RibbonBarElement.RibbonCaption.HelpButton.Visibility = Telerik.WinControls.ElementVisibility.Visible;
    }

    private void RibbonAndBackstageViewForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        if (e.CloseReason != System.Windows.Forms.CloseReason.UserClosing)
            return;
        e.Cancel = true;
        this.isShown = false;
        this.parentForm.SetDesktopAlertVisibility();
        this.Hide();
    }
    #region Backstage Items
    private void backstageButtonItemExit_Click(object sender, System.EventArgs e)
    {
        this.isShown = false;
        this.Hide();
    }

    private void radButtonElement51_Click(object sender, System.EventArgs e)
    {
        this.parentForm.SetTheme("Office2010Silver");
    }

    private void radButtonElement50_Click(object sender, System.EventArgs e)
    {
        this.parentForm.SetTheme("Office2010Blue");
    }

    private void radButtonElement46_Click(object sender, System.EventArgs e)
    {
        this.parentForm.SetTheme("Office2010Black");
    }

    private void RibbonAndBackstageViewForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
    {
        e.Cancel = true;
    }
    #endregion

    public bool IsShown
    {
        get
        {
            return this.isShown;
        }

        set
        {
            this.isShown = value;
        }
    }
}
}
