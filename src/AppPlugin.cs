/*
 * Wraps one account as a plugin: the constructor builds the working form and a template form
 * around it, and the other methods pass naming, start, stop and count resets through to those
 * forms.
 */
using System.Threading.Tasks;

namespace Obsalin
{
	public class AppPlugin : IPlugin2
	{
		public AppPlugin(Account account, object frmMenu)
		{
			Account = account;
			// The menu is passed on as dynamic, so member access on it binds at run time.
			dynamic menu = frmMenu;
			FrmPlugin = new FrmImmoVlanBe(account, menu);
			FrmTemplate = new FrmTemplate(account, menu, FrmPlugin);
		}

		public string Name()
		{
			return Account.Code + Module1.SERT("췟", 412077550) + Account.Id;
		}

		public FrmTemplate PluginForm()
		{
			return FrmTemplate;
		}

		public async Task Start()
		{
			// Nothing is awaited, so the returned task is already complete once the form's Start
			// returns.
			FrmPlugin.Start();
		}

		public void Stop()
		{
			FrmPlugin.Close();
		}

		public void ResetCount()
		{
			FrmPlugin.ResetCount();
		}

		public readonly Account Account;

		public readonly FrmImmoVlanBe FrmPlugin;

		public readonly FrmTemplate FrmTemplate;
	}
}
