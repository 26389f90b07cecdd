// Stand-in for the host program's plug-in SDK (not to be had here): the plug-in contract, the
// account, the texts, the lead types and the helpers that the plug-in calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>What the host calls on a plug-in that it has loaded.</summary>
    public interface IPlugin2
    {
        string Name();

        FrmTemplate PluginForm();

        Task Start();

        void Stop();

        void ResetCount();
    }

    /// <summary>The host's account that a plug-in works for.</summary>
    public class Account
    {
        public string Code { get; set; }

        public string Id { get; set; }
    }

    public class Lead
    {
        public string Name { get; set; }

        public string Phone { get; set; }

        public string Address { get; set; }

        public string Location { get; set; }

        public string Url { get; set; }
    }

    public class LeadTarget
    {
        public string Name { get; set; }

        public string Url { get; set; }

        public string Location { get; set; }
    }

    public class Log
    {
        public DateTime Time { get; set; }

        public string Type { get; set; }

        public string Message { get; set; }
    }

    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = new T();
    }

    /// <summary>The host's texts, in English.</summary>
    public class CT : BaseConfig<CT>
    {
        public string SelectListBeforeStart { get; set; } = "Check a list to save the results into first.";
        public string Starting { get; set; } = "Starting";
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string KodeError { get; set; } = "Error at step {0}: {1}";
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Get detail";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked addresses";
        public string ResetDefault { get; set; } = "Reset to default";
        public string PhoneInitial { get; set; } = "phone initials";
    }

    public static class App
    {
        /// <summary>The open forms that follow the host's language.</summary>
        public static List<Form> TranslateForms { get; } = new List<Form>();

        public static void Debug(string message, string type)
        {
            Trace.WriteLine(type + ": " + message);
        }
    }

    public static class StringHelper
    {
        public static string Left(this string text, int length)
        {
            return text.Substring(0, Math.Min(length, text.Length));
        }

        public static string Right(this string text, int length)
        {
            return text.Substring(Math.Max(0, text.Length - length));
        }

        /// <summary>The text between the first <paramref name="start"/> and the next <paramref name="end"/>, or "".</summary>
        public static string GetBetween(this string text, string start, string end)
        {
            int from = text.IndexOf(start, StringComparison.Ordinal);
            int to = from < 0 ? -1 : text.IndexOf(end, from + start.Length, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from + start.Length, to - from - start.Length);
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }

        /// <summary>Encrypts with the given RSA key (XML), or with the host's own key pair when it is "".</summary>
        public static string EncryptRSA(this string text, string key)
        {
            using (var rsa = Rsa(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
        }

        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = Rsa(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
        }

        static RSACryptoServiceProvider Rsa(string key)
        {
            if (key == "") return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "Obsalin" });
            var rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(key);
            return rsa;
        }

        public static IEnumerable<TreeNode> Descendants(this TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Descendants()));
        }
    }
}
