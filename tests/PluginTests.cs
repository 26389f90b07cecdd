/*
 * Drives the plug-in end to end through its WinForms controls the way the host would, then checks
 * the session, its logs and the static LeadListStore. Each test builds an AppPlugin for a fresh
 * account with a test FrmMenu, sets config values and form fields, and presses buttons. Load
 * builds and starts the plug-in. Run zeroes the list waits, types a local HTML path into Category,
 * checks the account's list and presses Start. WarningOnClick hooks UIForm.DialogShown to capture
 * a warning in place of a dialog. Parallel runs are turned off because the tests share statics
 * such as LeadListStore.Lists and UIForm.DialogShown.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The host's menu form as the host hands it to the plug-in.</summary>
    public class FrmMenu : Form
    {
        /// <summary>
        /// Counts Start calls, so tests can check that a run reached the host menu once, or not at
        /// all when a start is refused.
        /// </summary>
        public int Started;

        /// <summary>
        /// Only counts the call; the account and message are not kept.
        /// </summary>
        public void Start(Account account, string message)
        {
            Started++;
        }
    }

    public class PluginTests
    {
        /// <summary>
        /// Climbs four directories from the test output folder to the HTML page. The full path is
        /// typed into Category and compared back after a reload, so it must match exactly.
        /// </summary>
        static readonly string Portal = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/portal/page1.html"));

        /// <summary>
        /// xUnit makes a new instance per test, so each test gets a new Guid and with it its own
        /// list id and plug-in Name.
        /// </summary>
        readonly Account account = new Account { Code = "ImmoVlanBe", Id = Guid.NewGuid().ToString() };

        public PluginTests()
        {
            // Adds the list before any form loads, so SaveToList has a node keyed by account.Id.
            // The store is static and keeps every earlier test's list.
            LeadListStore.Lists.Add(new LeadList { Id = account.Id, Name = "Leads" });
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested controls too. Single throws if the name is missing or repeated, so
            // the test fails rather than picking one control.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the button and gives back the warning that it shows, or null, instead of showing it.</summary>
        static string WarningOnClick(Button button)
        {
            string warning = null;
            // A later message overwrites an earlier one, so only the last warning shown is
            // returned.
            UIForm.DialogShown = message => warning = message;
            try
            {
                button.PerformClick();
            }
            finally
            {
                // Cleared in finally, so a throwing click doesn't leave the hook in place for
                // later tests.
                UIForm.DialogShown = null;
            }
            return warning;
        }

        /// <summary>Loads and starts the plug-in as the host does, its frame shown.</summary>
        AppPlugin Load()
        {
            var plugin = new AppPlugin(account, new FrmMenu());
            plugin.PluginForm().Show();
            // Wait blocks until Start's task ends, so any saved session is restored when Load
            // returns.
            plugin.Start().Wait();
            return plugin;
        }

        /// <summary>Points Category at the portal stand-in, checks this test's list and presses Start, the intervals 0 unless given.</summary>
        void Run(AppPlugin plugin, string limit, int detailInterval = 0)
        {
            var form = plugin.FrmPlugin;
            var cfg = form.Session.Cfg;
            // With no waits between lists and pages the run is quick. The detail wait is set apart
            // so a test can keep a run going long enough to stop it.
            cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = 0;
            cfg.IntervalDetailMin = cfg.IntervalDetailMax = detailInterval;
            Find<UIComboBox>(form, "Category").Text = Portal;
            Find<UITextBox>(form, "LimitResults").Text = limit;
            // The node is found by its key, which exists only because the constructor added a list
            // with this id.
            Find<TreeView>(form, "SaveToList").Nodes[account.Id].Checked = true;
            Find<Button>(form, "BtnProses").PerformClick();
        }

        [Fact]
        public void HostLoadsThePluginAndStartShowsTheSavedSession()
        {
            var first = Load();
            Assert.StartsWith(account.Code, first.Name());
            Assert.EndsWith(account.Id, first.Name());
            Assert.Contains(first.FrmPlugin, first.PluginForm().Controls.Cast<Control>());
            // A limit of 2 here is what the reload below expects: exactly two saved leads.
            Run(first, "2");
            first.Stop();
            // Stop disposes the plug-in's form, so the next Load must build a new one from saved
            // state.
            Assert.True(first.FrmPlugin.IsDisposed);

            var second = Load().FrmPlugin;
            // The reloaded plug-in brings back the results, the checked list and the Category path
            // from the first run.
            Assert.Equal(new[] { "Agence Lambert", "Immo Peeters" }, second.Session.Results.Select(l => l.Name));
            Assert.True(Find<TreeView>(second, "SaveToList").Nodes[account.Id].Checked);
            Assert.Equal(Portal, Find<UIComboBox>(second, "Category").Text);
        }

        [Fact]
        public void RunReadsBothPagesUpToTheLimitIntoLeadsWithTheFilters()
        {
            var plugin = Load();
            var session = plugin.FrmPlugin.Session;
            session.Cfg.PhoneFormat = "International (+32)";
            session.Cfg.FilterPhoneInitial = "4";
            session.Cfg.IsSaveOnlyHasPhone = true;
            session.Cfg.FilterUrls = "*/users/101.json";
            Run(plugin, "4");

            // 101 is blocked, 102 has another initial, 103 no phone; 105 is past the limit.
            var lead = Assert.Single(session.Results);
            Assert.Equal(("Vastgoed Janssens", "+32485112233", "Veldstraat 5 9000 Ghent", "Ghent"), (lead.Name, lead.Phone, lead.Address, lead.Location));
            // Page 2 shows the run went past the first page to reach the limit of 4.
            Assert.Equal(2, session.Page);
            // The URL blocked by FilterUrls is logged as an error, not dropped silently.
            Assert.Contains(session.Logs, l => l.Type == "Error" && l.Message.Contains("101.json"));
            Assert.Equal(1, ((FrmMenu)plugin.FrmPlugin.FrmMenu).Started);
            Assert.False(session.IsProcessing);
            Assert.Equal(CT.Current.Start, Find<Button>(plugin.FrmPlugin, "BtnProses").Text);
        }

        [Fact]
        public void StartWithNoListCheckedOrABadLimitStartsNothingAndStaysReady()
        {
            var form = Load().FrmPlugin;
            // With no list checked, the click shows a warning and nothing reaches the host menu.
            Assert.Equal(CT.Current.SelectListBeforeStart, WarningOnClick(Find<Button>(form, "BtnProses")));
            Assert.Equal(0, ((FrmMenu)form.FrmMenu).Started);
            Assert.True(Find<Button>(form, "BtnProses").Enabled);

            // A limit that is no number fails the start's step: the error is logged and Start can be pressed again.
            Find<TreeView>(form, "SaveToList").Nodes[account.Id].Checked = true;
            Find<UITextBox>(form, "LimitResults").Text = "ten";
            Find<Button>(form, "BtnProses").PerformClick();
            Assert.Contains(form.Session.Logs, l => l.Type == "Error");
            Assert.Equal(0, ((FrmMenu)form.FrmMenu).Started);
            Assert.True(Find<Button>(form, "BtnProses").Enabled);
        }

        [Fact]
        public void StopLeavesTheTargetsAndContinueFinishesThemAfterARestart()
        {
            var first = Load();
            // Limit 0 still gathers all five targets here. The one-unit detail wait keeps the run
            // busy so the next click lands mid-run.
            Run(first, "0", detailInterval: 1);
            Assert.True(Find<Label>(first.FrmPlugin, "Waiting").Visible);
            // Pressing the same button while a run is busy stops it.
            Find<Button>(first.FrmPlugin, "BtnProses").PerformClick();
            // All five targets stay queued after the stop.
            Assert.Equal(5, first.FrmPlugin.Session.Targets.Count);
            Assert.False(Find<Label>(first.FrmPlugin, "Waiting").Visible);
            Assert.True(Find<Button>(first.FrmPlugin, "BtnContinue").Visible);
            first.Stop();

            var second = Load().FrmPlugin;
            // Waits are cleared on the reloaded session before continuing, so the five details
            // finish promptly.
            second.Session.Cfg.IntervalDetailMin = second.Session.Cfg.IntervalDetailMax = 0;
            Find<Button>(second, "BtnContinue").PerformClick();
            Assert.Equal(5, second.Session.Results.Count);
            Assert.Empty(second.Session.Targets);
            Assert.False(Find<Button>(second, "BtnContinue").Visible);
            // Continued results land in the checked list too, not only in the session.
            Assert.Equal(5, LeadListStore.Lists.Single(l => l.Id == account.Id).Leads.Count);
        }

        [Fact]
        public void ResultsAreSavedIntoTheCheckedListCountedAsInsertedUpdatedOrIgnored()
        {
            var plugin = Load();
            var session = plugin.FrmPlugin.Session;
            Run(plugin, "2");
            // On a first run both leads are new to the list.
            Assert.Equal((2, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
            Assert.Equal(session.Results, LeadListStore.Lists.Single(l => l.Id == account.Id).Leads);
            // ResetCount clears only the counters; the saved leads stay in the list.
            plugin.ResetCount();
            Assert.Equal((0, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));

            // With the format changed, the same leads now differ from the saved ones and count as
            // updated. Repeating with this format finds them equal and ignores them.
            session.Cfg.PhoneFormat = "National (0)";
            Run(plugin, "2");
            Assert.Equal((0, 2, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
            Run(plugin, "2");
            Assert.Equal((0, 0, 2), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        }

        [Fact]
        public void OptionsOkKeepsTheTypedSettingsAndResetShowsTheDefaults()
        {
            // Built directly from new AppSettings, so the dialog starts from defaults without
            // going through a plug-in.
            var session = new AppSession("ImmoVlanBe", account.Id, new AppSettings());
            using (var form = new FrmImmoVlanBeSetting(session))
            {
                form.Show();
                Find<UITextBox>(form, "Username").Text = "agent";
                Find<UITextBox>(form, "Password").Text = "secret";
                Find<UITextBox>(form, "IntervalListMin").Text = "2";
                Find<UITextBox>(form, "IntervalListMax").Text = "7";
                Find<UITextBox>(form, "FilterUrls").Text = "*ads*";
                // Index 0 is the entry that the assertion below reads back as "International
                // (+32)".
                Find<UIComboBox>(form, "PhoneFormat").SelectedIndex = 0;
                Find<UITextBox>(form, "FilterPhoneInitial").Text = "47";
                // The info label follows the typed initial before OK is pressed.
                Assert.Contains("47", Find<Label>(form, "FilterPhoneInitialInfo").Text);
                Find<Button>(form, "btnOK").PerformClick();
                var cfg = session.Cfg;
                Assert.Equal(("agent", 2, 7, "*ads*", "International (+32)", "47"), (cfg.Username, cfg.IntervalListMin, cfg.IntervalListMax, cfg.FilterUrls, cfg.PhoneFormat, cfg.FilterPhoneInitial));
                // The password is stored changed, not as typed; DecryptRSA turns it back into the
                // typed text.
                Assert.NotEqual("secret", cfg.Password);
                Assert.Equal("secret", cfg.Password.DecryptRSA(""));

                // Reset refills only the boxes. cfg keeps 2 and 7 until an OK succeeds.
                Find<Button>(form, "BtnReset").PerformClick();
                Assert.Equal(("", "1", "5", ""), (Find<UITextBox>(form, "Username").Text, Find<UITextBox>(form, "IntervalListMin").Text,
                    Find<UITextBox>(form, "IntervalListMax").Text, Find<UITextBox>(form, "FilterUrls").Text));

                // An empty interval fails the conversion: a warning shows and the dialog stays open to mend it.
                Find<UITextBox>(form, "Username").Text = "other";
                Find<UITextBox>(form, "IntervalListMin").Text = "";
                Assert.NotNull(WarningOnClick(Find<Button>(form, "btnOK")));
                // DialogResult stays None, so the dialog remains open.
                Assert.Equal(DialogResult.None, form.DialogResult);
                // A failed OK writes nothing, not even the valid Username.
                Assert.Equal(("other", 2, 7), (cfg.Username, cfg.IntervalListMin, cfg.IntervalListMax));
            }
        }
    }
}
