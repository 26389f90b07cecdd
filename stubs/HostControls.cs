// Stand-in for the host program's forms and controls (not to be had here): the frame around a
// plug-in form, the plug-in form's base, the grid of results and logs, and the browser control,
// which only fetches pages (no renderer) and refuses the blocked addresses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Sunny.UI;

namespace Obsalin
{
    /// <summary>The host's frame that shows a plug-in form inside it.</summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, object frmMenu, Form pluginForm)
        {
            pluginForm.TopLevel = false;
            pluginForm.FormBorderStyle = FormBorderStyle.None;
            pluginForm.Dock = DockStyle.Fill;
            ClientSize = pluginForm.Size;
            Controls.Add(pluginForm);
            pluginForm.Show();
        }
    }

    public class FrmWithCallBack : UIForm
    {
        /// <summary>The host's menu form that the plug-in reports to.</summary>
        public object FrmMenu { get; set; }
    }

    /// <summary>A read-only grid that shows what is in its Datas.</summary>
    public class GridView<T> : DataGridView
    {
        readonly BindingSource source = new BindingSource();

        public List<T> Datas { get; } = new List<T>();

        public GridView()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            source.DataSource = Datas;
            DataSource = source;
        }

        public void AddData(T data)
        {
            Datas.Add(data);
            source.ResetBindings(false);
        }

        public void ClearData()
        {
            Datas.Clear();
            source.ResetBindings(false);
        }
    }

    /// <summary>The host's browser: shows the text of the last address it loaded.</summary>
    public class BrowserControl : TextBox
    {
        string[] filters = new string[0];

        public event EventHandler CoreWebView2InitializationCompleted;

        public BrowserControl()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
        }

        public Task InitDriver(string profile)
        {
            CoreWebView2InitializationCompleted?.Invoke(this, EventArgs.Empty);
            return Task.CompletedTask;
        }

        /// <summary>Blocks the addresses that match one of the patterns, where * stands for any text.</summary>
        public void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context)
        {
            filters = urls;
        }

        /// <summary>Loads an http(s) or file address and gives back its text.</summary>
        public async Task<string> GetText(string address)
        {
            if (filters.Any(f => Regex.IsMatch(address, "^" + Regex.Escape(f).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase)))
                throw new WebException("Blocked: " + address);
            var uri = new Uri(address);
            if (uri.IsFile)
                Text = File.ReadAllText(uri.LocalPath);
            else
                using (var web = new WebClient { Encoding = Encoding.UTF8 })
                    Text = await web.DownloadStringTaskAsync(uri);
            return Text;
        }
    }
}
