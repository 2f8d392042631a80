using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin
{
    public partial class FrmHutbayCom : Form
    {
        public readonly AppSession Session;

        private readonly string settingsFile;

        public FrmHutbayCom(Account account, object frmMenu)
        {
            InitializeComponent();
            // The file is relative to the working directory, with one file per account code and
            // id.
            settingsFile = account.Code + "-" + account.Id + ".json";
            // On first use, defaults are written so the read below always finds a file.
            if (!File.Exists(settingsFile))
            {
                File.WriteAllText(settingsFile, JsonConvert.SerializeObject(new AppSettings()));
            }
            Session = new AppSession(account.Code, account.Name, JsonConvert.DeserializeObject<AppSettings>(File.ReadAllText(settingsFile)));
            ShowSession();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            using (var form = new FrmHutbayComSetting(Session.Cfg))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Only OK replaces and saves the settings. Cancel leaves Cfg and the file
                    // untouched.
                    Session.Cfg = form.Settings;
                    File.WriteAllText(settingsFile, JsonConvert.SerializeObject(Session.Cfg));
                }
            }
        }

        public async void Start()
        {
            // Blank lines are dropped and each URL is trimmed. The new list replaces any earlier
            // targets.
            Session.Targets = txtTargets.Lines.Where(line => line.Trim() != "").Select(line => new LeadTarget { Url = line.Trim() }).ToList();
            Session.IsProcessing = true;
            var random = new Random();
            foreach (var target in Session.Targets)
            {
                // This is a reference comparison. Each LeadTarget is a new object, so only the
                // first target skips the delay.
                if (target != Session.Targets[0])
                {
                    // Next excludes its upper bound, hence the +1. For example, min 2 and max 5
                    // waits 2 to 5 seconds. Max below Min - 1 throws.
                    await Task.Delay(random.Next(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax + 1) * 1000);
                }
                // Stop closes and disposes the form. Checking after the delay ends the run before
                // the next target.
                if (IsDisposed)
                {
                    break;
                }
                string message;
                try
                {
                    var json = await new WebClient { Encoding = Encoding.UTF8 }.DownloadStringTaskAsync(target.Url);
                    var data = JsonConvert.DeserializeObject<ZooplaCoUkUser>(json).data;
                    message = Save(new Lead { Id = data.id.ToString(), Name = data.name, Phone = data.phone, Url = target.Url });
                }
                catch (Exception ex)
                {
                    // Any failure counts as ignored, and its message is logged. This covers a
                    // failed download, bad JSON or a missing data object.
                    Session.JmlIgnored++;
                    message = ex.Message;
                }
                Session.Logs.Add(new Log { Time = DateTime.Now, Message = target.Url + ": " + message });
                // The log is still kept after disposal, but disposed controls are not touched.
                if (!IsDisposed)
                {
                    ShowSession();
                }
            }
            // This is also reached after a break, so IsProcessing always ends false.
            Session.IsProcessing = false;
        }

        private string Save(Lead lead)
        {
            // When the setting is on, a lead without a phone is counted as ignored and not stored.
            if (Session.Cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(lead.Phone))
            {
                Session.JmlIgnored++;
                return "ignored, no phone";
            }
            // A known id replaces the earlier lead in place. ListIds and Results must stay in
            // step.
            if (Session.ListIds.Contains(lead.Id))
            {
                Session.Results[Session.Results.FindIndex(result => result.Id == lead.Id)] = lead;
                Session.JmlUpdate++;
                return "updated";
            }
            Session.ListIds.Add(lead.Id);
            Session.Results.Add(lead);
            Session.JmlInsert++;
            return "inserted";
        }

        private void ShowSession()
        {
            lblCount.Text = "Insert: " + Session.JmlInsert + "   Update: " + Session.JmlUpdate + "   Ignored: " + Session.JmlIgnored;
            // Copies are bound so the grid and list pick up the changed collections.
            gridResults.DataSource = Session.Results.ToList();
            lstLogs.DataSource = Session.Logs.ToList();
        }

        public void ResetCount()
        {
            // Only the counters are reset. Results and logs are kept.
            Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
            ShowSession();
        }
    }
}
