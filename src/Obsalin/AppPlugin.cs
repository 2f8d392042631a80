using System.Threading.Tasks;

namespace Obsalin
{
	/// <summary>
	/// Plug-in entry point. It builds the working form and the template form that hosts it for one
	/// account.
	/// </summary>
	public class AppPlugin : IPlugin2
	{
		public readonly FrmHutbayCom FrmPlugin;

		public readonly Account Account;

		public readonly FrmTemplate FrmTemplate;

		public AppPlugin(Account account, object frmMenu)
		{
			Account = account;
			FrmPlugin = new FrmHutbayCom(account, frmMenu);
			// The template hosts FrmPlugin, so FrmPlugin must be built first.
			FrmTemplate = new FrmTemplate(account, (dynamic)frmMenu, FrmPlugin);
		}

		public string Name()
		{
			// This is the account code and id joined by a decoded separator.
			return Account.Code + Module1.Decode("\uDCFA", 1206901975) + Account.Id;
		}

		public FrmTemplate PluginForm()
		{
			return FrmTemplate;
		}

		/// <summary>
		/// Nothing is awaited here. FrmPlugin.Start is async void, so this returns at its first
		/// await, before the run ends.
		/// </summary>
		public async Task Start()
		{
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
	}
}
