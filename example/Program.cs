// The host's part, no more: it loads the plug-in for an account, with a few lead lists in its
// store, and shows the plug-in form in the host's frame.
using System;
using System.Windows.Forms;
using Obsalin;

namespace ExampleHost
{
    /// <summary>The host's menu form, which the plug-in tells when a run starts.</summary>
    public class FrmMenu : Form
    {
        public void Start(Account account, string message)
        {
            Text = "Running " + account.Code + " " + message;
        }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            LeadListStore.Lists.Add(new LeadList { Id = "buyers", Name = "Buyers" });
            LeadListStore.Lists.Add(new LeadList { Id = "sellers", Name = "Sellers" });
            IPlugin2 plugin = new AppPlugin(new Account { Code = "ImmoVlanBe", Id = "demo" }, new FrmMenu());
            Form frame = plugin.PluginForm();
            frame.Text = plugin.Name();
            frame.Shown += async (sender, e) => await plugin.Start();
            Application.Run(frame);
        }
    }
}
