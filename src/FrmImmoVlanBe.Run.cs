/*
 * Runs the plug-in form: Start loads the account's session from a JSON file, or makes a new one,
 * and fills the controls and grids from it, while two timers keep writing the session to disk and
 * pushing new results into the checked host lists. A run has two stages. When the browser control
 * raises its initialization-completed event, the category's list pages are read into
 * Session.Targets, up to the limit or the last page. GetDetail then takes targets off the front
 * one at a time and turns each user's JSON into a lead under the phone filters. Every pause
 * between fetches goes through Wait, whose one pending task TimerWaiting_Tick completes.
 */
using AngleSharp.Html.Parser;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin;

public partial class FrmImmoVlanBe
{
    public readonly Account Account;

    /// <summary>
    /// Start replaces this whole object, so Start must run before any handler that reads Session.
    /// </summary>
    public AppSession Session { get; private set; }

    readonly Random random = new Random();

    /// <summary>
    /// Holds the Lead objects already pushed to the lists. It is not kept in the session, so
    /// results reloaded by Start are pushed again.
    /// </summary>
    readonly HashSet<Lead> savedLeads = new HashSet<Lead>();

    /// <summary>
    /// Only one wait can be pending at a time, because each call to Wait overwrites this field.
    /// </summary>
    TaskCompletionSource<bool> waiting;

    public FrmImmoVlanBe(Account account, object frmMenu)
    {
        Account = account;
        FrmMenu = frmMenu;
        InitializeComponent();
    }

    /// <summary>
    /// For example, Code "ImmoVlanBe" and Id "demo" give
    /// LocalApplicationData\Obsalin\ImmoVlanBe.ImmoVlanBe.demo.json.
    /// </summary>
    string SessionFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "Obsalin", "ImmoVlanBe." + Account.Code + "." + Account.Id + ".json");

    /// <summary>Shows the saved session of this account, or a new one.</summary>
    public void Start()
    {
        Session = File.Exists(SessionFile)
            ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile))
            : new AppSession(Account.Code, Account.Id, new AppSettings());
        // A session saved during a run comes back idle, so the loops that test IsProcessing don't
        // resume by themselves; a run goes on only through Continue.
        Session.IsProcessing = false;
        Category.Text = Session.Category;
        LimitResults.Text = Session.TargetLimit.ToString();
        IsDebug.Checked = Session.IsDebug;
        IsLoadImages.Checked = Session.IsLoadImage;
        LoadLists();
        Session.Results.ForEach(Result.AddData);
        Session.Logs.ForEach(Log.AddData);
        Session.SetData(Result.Datas, Log.Datas);
        // Targets left over from an earlier run are what make Continue worth showing.
        BtnContinue.Visible = Session.Targets.Count > 0;
        BtnExportToExcel.Visible = Result.Datas.Count > 0;
    }

    public void ResetCount()
    {
        // Zeroes the counters that SaveToLists raises.
        Session.JmlInsert = 0;
        Session.JmlUpdate = 0;
        Session.JmlIgnored = 0;
    }

    /// <summary>The host's lead lists, checked as the session says, each with its count of leads.</summary>
    void LoadLists()
    {
        // Clearing first keeps Refresh from adding each list twice. A node is keyed by the list Id
        // and shows, for example, "Buyers (3)".
        SaveToList.Nodes.Clear();
        foreach (var list in LeadListStore.Lists)
            SaveToList.Nodes.Add(list.Id, list.Name + " (" + list.Leads.Count + ")").Checked = Session.ListIds.Contains(list.Id);
    }

    void AddLog(string message, string type, bool show)
    {
        // Every message goes to App.Debug; only those with show set also go into the Log grid.
        App.Debug(message, type);
        if (show) Log.AddData(new Log { Time = DateTime.Now, Type = type, Message = message });
    }

    void SaveSession(bool updateTime)
    {
        // Only the settings timer stamps LastUpdate; saving from the options dialog leaves it as
        // it was.
        if (updateTime) Session.LastUpdate = DateTime.UtcNow;
        // Creates the folder first, because WriteAllText fails when the folder is missing.
        Directory.CreateDirectory(Path.GetDirectoryName(SessionFile));
        File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session));
    }

    /// <summary>Saves the results not saved yet into each checked list, counting what the store did.</summary>
    void SaveToLists()
    {
        // A lead is marked saved before the checked lists are read, so a lead found while no list
        // is checked never reaches a list later. Two new leads and two checked lists make four
        // Save calls, and each result is counted.
        foreach (var lead in Result.Datas)
            if (savedLeads.Add(lead))
                foreach (var id in Session.ListIds)
                    switch (LeadListStore.Save(id, lead))
                    {
                        case SaveResult.Inserted: Session.JmlInsert++; break;
                        case SaveResult.Updated: Session.JmlUpdate++; break;
                        default: Session.JmlIgnored++; break;
                    }
    }

    /// <summary>Waits a random number of seconds from min to max, showing the waiting sign.</summary>
    Task Wait(int min, int max)
    {
        // Next excludes its upper bound, hence the +1. Math.Max keeps the bound above min: min 3
        // and max 7 give 3 to 7 seconds, while min 5 and max 2 give exactly 5.
        int seconds = random.Next(min, Math.Max(min, max) + 1);
        // Zero or fewer seconds skip the timer, whose Interval must be at least 1 ms.
        if (seconds <= 0) return Task.CompletedTask;
        waiting = new TaskCompletionSource<bool>();
        Waiting.Visible = true;
        TimerWaiting.Interval = seconds * 1000;
        TimerWaiting.Start();
        return waiting.Task;
    }

    /// <summary>Reads the list pages of the category into targets, page after page, up to the limit.</summary>
    private async void Browser_CoreWebView2InitializationCompleted(object sender, EventArgs e)
    {
        BtnProses.Enabled = true;
        BtnContinue.Visible = false;
        ApplyFilterUrls();
        string address = Session.Category;
        try
        {
            await Wait(Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
            // Ends when the run is stopped or IsStopScroll is set.
            while (Session.IsProcessing && !Session.IsStopScroll)
            {
                var page = new HtmlParser().ParseDocument(await Browser.GetText(address));
                foreach (var row in page.QuerySelectorAll(".list-item"))
                {
                    var link = row.QuerySelector("a");
                    // Relative links are resolved against the page being read. A row without a
                    // link throws, which ends the whole list stage through the catch below.
                    var data = new DataList { Name = link.TextContent.Trim(), Url = new Uri(new Uri(address), link.GetAttribute("href")).AbsoluteUri, Location = row.QuerySelector(".location")?.TextContent.Trim() };
                    // With a limit of 50, pages of 30 rows add 30 and then 20 targets. Addresses
                    // already in Targets are skipped.
                    if (Session.Targets.Count < Session.TargetLimit && !Session.Targets.Any(t => t.Url == data.Url))
                        Session.Targets.Add(new LeadTarget { Name = data.Name, Url = data.Url, Location = data.Location });
                }
                var next = page.QuerySelector("a.next");
                // Stops at the last page, or as soon as the limit is reached, without waiting
                // again.
                if (next == null || Session.Targets.Count >= Session.TargetLimit) break;
                address = new Uri(new Uri(address), next.GetAttribute("href")).AbsoluteUri;
                Session.Page++;
                await Wait(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
            }
        }
        catch (Exception ex)
        {
            AddLog(address + ": " + ex.Message, "Error", true);
        }
        // The detail stage still runs after an error, with the targets gathered so far.
        if (Session.IsProcessing) GetDetail();
    }

    /// <summary>Reads each target's user into a lead, taking the target off the list, then stops the run.</summary>
    private async void GetDetail()
    {
        Progres.Value = 0;
        // The bar's maximum is fixed to the count at the start of this stage.
        Progres.Maximum = Session.Targets.Count;
        Progres.Visible = true;
        while (Session.IsProcessing && Session.Targets.Count > 0)
        {
            await Wait(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax);
            var target = Session.Targets[0];
            // The target is removed before its fetch, so a failed target is logged and dropped,
            // not retried, and a session saved meanwhile no longer holds it.
            Session.Targets.RemoveAt(0);
            try
            {
                var lead = ToLead(target, JsonConvert.DeserializeObject<ImmoVlanUser>(await Browser.GetText(target.Url)).data);
                // A null lead was left out by ToLead's filters and is not shown.
                if (lead != null) Result.AddData(lead);
            }
            catch (Exception ex)
            {
                AddLog(target.Url + ": " + ex.Message, "Error", true);
            }
            IncrementProgress();
        }
        // Ends the run only when the targets ran out, not when the run was already stopped.
        if (Session.IsProcessing) StopProcess();
    }

    /// <summary>
    /// The lead of a user, or null when the settings leave it out: a user without a phone when only
    /// those with one are kept, or one whose number (without +32, 0032 or 0) starts with none of the
    /// comma-separated initials. The phone takes the prefix in brackets of the chosen format.
    /// </summary>
    Lead ToLead(LeadTarget target, ImmoVlanUserData user)
    {
        string phone = user.phone ?? "";
        // "+32 475/12.34.56" becomes "+32475123456" and then "475123456". "0475123456" also
        // becomes "475123456", because ^0 drops one leading zero.
        string number = Regex.Replace(Regex.Replace(phone, @"[^\d+]", ""), @"^(\+|00)32|^0", "");
        string[] initials = Session.Cfg.FilterPhoneInitial.Split(",", StringSplitOptions.RemoveEmptyEntries);
        // Empty phones are judged only by IsSaveOnlyHasPhone. A phone is dropped when initials are
        // set and none match; for example, initials "4, 3" keep "475123456".
        if (phone == "" ? Session.Cfg.IsSaveOnlyHasPhone : initials.Length > 0 && !initials.Any(i => number.StartsWith(i.Trim())))
            return null;
        var address = user.showroom_address;
        return new Lead
        {
            Name = user.name ?? target.Name,
            Phone = phone == "" || string.IsNullOrEmpty(Session.Cfg.PhoneFormat) ? phone : Session.Cfg.PhoneFormat.GetBetween("(", ")") + number,
            Address = address == null ? "" : string.Join(" ", address.addressLine1, address.Pincode, address.city).Trim(),
            Location = target.Location,
            Url = target.Url
        };
    }

    private void BtnProses_Click(object sender, EventArgs e)
    {
        // The button toggles: while running it ends any pending wait and the run, otherwise it
        // starts one.
        if (Session.IsProcessing)
        {
            StopWaiting();
            StopProcess();
        }
        else
        {
            StartVlanBe();
        }
    }

    private void BtnContinue_Click(object sender, EventArgs e)
    {
        ContinueProcess();
    }

    private void BtnOtherOptions_Click(object sender, EventArgs e)
    {
        // The dialog edits this Session directly, and the session is written to disk only on OK.
        using (var frm = new FrmImmoVlanBeSetting(Session))
            if (frm.ShowDialog() == DialogResult.OK) SaveSession(false);
    }

    private void BtnRefreshList_Click(object sender, EventArgs e)
    {
        LoadLists();
    }

    private void TimerWaiting_Tick(object sender, EventArgs e)
    {
        StopWaiting();
        // TrySetResult doesn't throw when the task is already complete.
        waiting.TrySetResult(true);
    }

    private void timerSaveSetting_Tick(object sender, EventArgs e)
    {
        // Every 30 seconds, as set in InitializeComponent.
        SaveSession(true);
    }

    private void timerSaveToDb_Tick(object sender, EventArgs e)
    {
        // Every 10 seconds, as set in InitializeComponent.
        SaveToLists();
    }
}
