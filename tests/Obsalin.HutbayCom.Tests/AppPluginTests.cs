using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Obsalin
{
    public class AppPluginTests
    {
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
            session.Cfg.IsSaveOnlyHasPhone = true;
            Assert.Same(plugin.FrmPlugin, plugin.PluginForm().Controls[0]);
            Start(plugin, User(1, "0812"), User(2, ""), " ", "file:///missing.json", User(1, "0813"));
            Pump(() => session.IsProcessing);
            Assert.Equal(4, session.Logs.Count);
            Assert.Equal("0813", Assert.Single(session.Results).Phone);
            Assert.Equal(new[] { 1, 1, 2 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
        }

        [Fact]
        public void StopEndsTheRunBeforeTheNextTarget()
        {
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
            Assert.Equal(new[] { 0, 0, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
        }

        private static AppPlugin NewPlugin(int interval)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var plugin = new AppPlugin(new Account { Id = 7, Code = "hutbay", Name = "Hutbay.com" }, null);
            var cfg = plugin.FrmPlugin.Session.Cfg;
            cfg.IntervalDetailMin = cfg.IntervalDetailMax = interval;
            return plugin;
        }

        private static string User(int id, string phone)
        {
            var file = Path.GetFullPath(id + phone + ".json");
            File.WriteAllText(file, "{\"data\":{\"id\":" + id + ",\"name\":\"User " + id + "\",\"phone\":\"" + phone + "\"}}");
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
            var watch = Stopwatch.StartNew();
            while (busy() && watch.Elapsed.TotalSeconds < 20)
            {
                Application.DoEvents();
            }
            Assert.False(busy());
        }
    }
}
