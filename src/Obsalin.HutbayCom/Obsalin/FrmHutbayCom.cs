using System;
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

        public FrmHutbayCom(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            Session = new AppSession(account.Code, account.Name, new AppSettings());
            ShowSession();
        }

        public async void Start()
        {
            Session.Targets = txtTargets.Lines.Where(line => line.Trim() != "").Select(line => new LeadTarget { Url = line.Trim() }).ToList();
            Session.IsProcessing = true;
            var random = new Random();
            foreach (var target in Session.Targets)
            {
                if (target != Session.Targets[0])
                {
                    await Task.Delay(random.Next(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax + 1) * 1000);
                }
                if (IsDisposed)
                {
                    break;
                }
                string message;
                try
                {
                    using (var client = new WebClient { Encoding = Encoding.UTF8 })
                    {
                        var data = JsonConvert.DeserializeObject<ZooplaCoUkUser>(await client.DownloadStringTaskAsync(target.Url)).data;
                        message = Save(new Lead { Id = data.id.ToString(), Name = data.name, Phone = data.phone, Url = target.Url });
                    }
                }
                catch (Exception ex)
                {
                    Session.JmlIgnored++;
                    message = ex.Message;
                }
                Session.Logs.Add(new Log { Time = DateTime.Now, Message = target.Url + ": " + message });
                if (!IsDisposed)
                {
                    ShowSession();
                }
            }
            Session.IsProcessing = false;
        }

        private string Save(Lead lead)
        {
            if (Session.Cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(lead.Phone))
            {
                Session.JmlIgnored++;
                return "ignored, no phone";
            }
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
            gridResults.DataSource = Session.Results.ToList();
            lstLogs.DataSource = Session.Logs.ToList();
        }

        public void ResetCount()
        {
            Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
            ShowSession();
        }
    }
}
