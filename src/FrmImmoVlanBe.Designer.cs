using Sunny.UI;
using System.Windows.Forms;

namespace Obsalin;

public partial class FrmImmoVlanBe
{
    private System.ComponentModel.IContainer components;
    private UIComboBox Category;
    private UITextBox LimitResults;
    private UICheckBox IsDebug;
    private UICheckBox IsLoadImages;
    private UIComboTreeView SaveToList;
    private UISymbolButton BtnAddList;
    private UISymbolButton BtnRefreshList;
    private UISymbolButton BtnOtherOptions;
    private UISymbolButton BtnActions;
    private UISymbolButton BtnProses;
    private UISymbolButton BtnContinue;
    private UISymbolButton BtnExportToExcel;
    private ProgressBar Progres;
    private UILabel Waiting;
    private GridView<Lead> Result;
    private GridView<Log> Log;
    private BrowserControl Browser;
    private Timer timerSaveSetting;
    private Timer timerSaveToDb;
    private Timer TimerWaiting;

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        var lists = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        var left = new Panel { Dock = DockStyle.Left, Width = 220 };
        var tabs = new TabControl { Dock = DockStyle.Fill };
        Category = new UIComboBox { Name = "Category", Width = 420 };
        LimitResults = new UITextBox { Name = "LimitResults", Width = 50 };
        IsDebug = new UICheckBox { Name = "IsDebug", Text = "Debug" };
        IsLoadImages = new UICheckBox { Name = "IsLoadImages", Text = "Load images" };
        SaveToList = new UIComboTreeView { Name = "SaveToList", Dock = DockStyle.Fill };
        BtnAddList = new UISymbolButton { Name = "BtnAddList", Text = "Add list" };
        BtnRefreshList = new UISymbolButton { Name = "BtnRefreshList", Text = "Refresh" };
        BtnOtherOptions = new UISymbolButton { Name = "BtnOtherOptions", Text = "Options" };
        BtnActions = new UISymbolButton { Name = "BtnActions", Text = "Actions" };
        BtnProses = new UISymbolButton { Name = "BtnProses", Text = "Start" };
        BtnContinue = new UISymbolButton { Name = "BtnContinue", Text = "Continue", Visible = false };
        BtnExportToExcel = new UISymbolButton { Name = "BtnExportToExcel", Text = "Export to Excel", Visible = false };
        Progres = new ProgressBar { Name = "Progres", Visible = false };
        Waiting = new UILabel { Name = "Waiting", Text = "Waiting...", Visible = false };
        Result = new GridView<Lead> { Name = "Result", Dock = DockStyle.Fill };
        Log = new GridView<Log> { Name = "Log", Dock = DockStyle.Fill };
        Browser = new BrowserControl { Name = "Browser", Dock = DockStyle.Fill };
        timerSaveSetting = new Timer(components) { Interval = 30000 };
        timerSaveToDb = new Timer(components) { Interval = 10000 };
        TimerWaiting = new Timer(components);

        top.Controls.AddRange(new Control[] { new UILabel { Text = "Category" }, Category, new UILabel { Text = "Limit" }, LimitResults,
            IsDebug, IsLoadImages, BtnOtherOptions, BtnActions, BtnProses, BtnContinue, BtnExportToExcel, Progres, Waiting });
        lists.Controls.AddRange(new Control[] { new UILabel { Text = "Save to lists" }, BtnAddList, BtnRefreshList });
        left.Controls.AddRange(new Control[] { SaveToList, lists });
        foreach (Control grid in new Control[] { Result, Log, Browser })
        {
            var page = new TabPage(grid.Name);
            page.Controls.Add(grid);
            tabs.TabPages.Add(page);
        }
        Controls.AddRange(new Control[] { tabs, left, top });

        BtnProses.Click += BtnProses_Click;
        BtnContinue.Click += BtnContinue_Click;
        BtnOtherOptions.Click += BtnOtherOptions_Click;
        BtnRefreshList.Click += BtnRefreshList_Click;
        Browser.CoreWebView2InitializationCompleted += Browser_CoreWebView2InitializationCompleted;
        timerSaveSetting.Tick += timerSaveSetting_Tick;
        timerSaveToDb.Tick += timerSaveToDb_Tick;
        TimerWaiting.Tick += TimerWaiting_Tick;

        ClientSize = new System.Drawing.Size(1100, 620);
        Name = "FrmImmoVlanBe";
        Text = "ImmoVlan.be";
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
