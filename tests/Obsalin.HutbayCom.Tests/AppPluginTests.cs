using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace Obsalin
{
    public class AppPluginTests
    {
        private static readonly Account Account = new Account { Id = 7, Code = "hutbay", Name = "Hutbay.com" };

        [Fact]
        public void NameIsTheAccountsCodeAndId()
        {
            Assert.Equal("hutbay-7", NewPlugin(0).Name());
        }

        [Fact]
        public void StartInsertsUpdatesAndIgnoresLeads()
        {
            var plugin = NewPlugin(0);
            var session = plugin.FrmPlugin.Session;
            // The blank line is dropped and the missing file fails. So there are four logged
            // targets, and id 1 is inserted and then updated.
            Start(plugin, User(1, "0812"), User(2, ""), " ", "file:///missing.json", User(1, "0813"));
            Pump(() => session.IsProcessing);
            Assert.Equal(4, session.Logs.Count);
            Assert.Equal("0813", Assert.Single(session.Results).Phone);
            // Insert 1 comes from id 1, update 1 from id 1 again, and ignored 2 from the empty
            // phone and the missing file.
            Assert.Equal(new[] { 1, 1, 2 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
        }

        [Fact]
        public void StopEndsTheRunBeforeTheNextTarget()
        {
            // An interval of 1 puts a one-second wait before the second target, so Stop lands
            // inside it.
            var plugin = NewPlugin(1);
            var session = plugin.FrmPlugin.Session;
            Start(plugin, User(1, "0812"), User(2, "0813"));
            Pump(() => session.Logs.Count == 0);
            plugin.Stop();
            Pump(() => session.IsProcessing);
            Assert.Single(session.Logs);
        }

        [Fact]
        public void ResetCountZeroesTheCounts()
        {
            var plugin = NewPlugin(0);
            var session = plugin.FrmPlugin.Session;
            session.JmlInsert = session.JmlUpdate = session.JmlIgnored = 1;
            plugin.ResetCount();
            Assert.Equal(0, session.JmlInsert + session.JmlUpdate + session.JmlIgnored);
        }

        [Theory]
        [InlineData(DialogResult.OK, 9)]
        [InlineData(DialogResult.Cancel, 0)]
        public void SettingsKeepAnEditOnlyOnOk(DialogResult result, int saved)
        {
            var plugin = NewPlugin(0);
            plugin.PluginForm().Show();
            // ShowDialog blocks, so this timer runs on the dialog's message loop to edit and close
            // it. Disposing stops further ticks.
            var timer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            timer.Tick += (sender, e) =>
            {
                timer.Dispose();
                var dialog = Application.OpenForms.OfType<FrmHutbayComSetting>().Single();
                dialog.Settings.IntervalDetailMax = 9;
                dialog.DialogResult = result;
            };
            plugin.FrmPlugin.btnSettings.PerformClick();
            Assert.Equal(saved, plugin.FrmPlugin.Session.Cfg.IntervalDetailMax);
            // A fresh plug-in rereads the file, showing the edit was saved only on OK.
            Assert.Equal(saved, new AppPlugin(Account, null).FrmPlugin.Session.Cfg.IntervalDetailMax);
        }

        private static AppPlugin NewPlugin(int interval)
        {
            // Awaits in Start then resume on this thread, run by Application.DoEvents in Pump.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // This rewrites the account's settings file for each test. Min equal to max makes the
            // delay fixed.
            File.WriteAllText("hutbay-7.json", JsonConvert.SerializeObject(new AppSettings { IsSaveOnlyHasPhone = true, IntervalDetailMin = interval, IntervalDetailMax = interval }));
            return new AppPlugin(Account, null);
        }

        private static string User(int id, string phone)
        {
            // Naming by id and phone keeps the two id 1 targets apart. The file URI is read by
            // WebClient.
            var file = Path.GetFullPath(id + phone + ".json");
            File.WriteAllText(file, "{\"data\":{\"id\":" + id + ",\"phone\":\"" + phone + "\"}}");
            return new Uri(file).AbsoluteUri;
        }

        private static void Start(AppPlugin plugin, params string[] targets)
        {
            plugin.FrmPlugin.txtTargets.Text = string.Join("\r\n", targets);
            plugin.PluginForm().Show();
            plugin.Start();
        }

        private static void Pump(Func<bool> busy)
        {
            // This waits about 20000 iterations of at least 1 ms each, then fails if still busy.
            for (var i = 0; busy() && i < 20000; i++)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
            Assert.False(busy());
        }
    }
}
