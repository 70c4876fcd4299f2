/*
 * Collects leads from a property site for one account: listing pages are scanned for detail links,
 * then each detail page is opened to read an agent name and phone, and the kept leads are written
 * to a chosen LeadStore list. Start fills Session.Targets page by page and then hands off to
 * GetDetail, which empties that queue from the front. Session.IsProcessing is the shared run flag
 * that both loops and Wait check; the Stop button clears it. Progress lives in a per-account JSON
 * session file, so a window opened after an interrupted detail phase resumes with the remaining
 * targets.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mapster;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Obsalin.Data.Models;
using Obsalin.Db;
using Sunny.UI;

namespace Obsalin
{
	public partial class FrmBayutCom : FrmWithCallBack
	{
		public AppSession Session;
		/// <summary>
		/// Saved counts how many entries of Datas have already gone to LeadStore; SaveToDb moves it
		/// forward.
		/// </summary>
		public readonly RunResult Result;
		readonly string SessionFile;
		readonly Random Rnd = new Random();
		/// <summary>
		/// Countdown set by Wait and lowered by one on each TimerWaiting tick; Wait polls it every
		/// 100 ms.
		/// </summary>
		int WaitLeft;

		public FrmBayutCom(Account account, dynamic frmMenu)
		{
			InitializeComponent();
			// For Code "ab" and Id 7 the file is sessions/ab-7.json under the application base
			// directory.
			SessionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sessions", account.Code + "-" + account.Id + ".json");
			Session = File.Exists(SessionFile)
				? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile))
				: new AppSession(account.Code, account.Name, new AppSettings());
			// Leads kept in the saved session were saved to the store, or had no list to go to, when it was written.
			Result = new RunResult { Datas = Session.Results, Saved = Session.Results.Count };
			Category.Text = Session.Category;
			LimitResults.Text = Session.TargetLimit.ToString();
		}

		void RefreshUiState()
		{
			this.BtnContinue.Visible = false;
			// A saved session whose LastProcess matches the value Start stores resumes at the
			// detail phase, skipping the listing scan.
			if (Session.LastProcess == Module1.SERT("㖂\uec78", 1321092681))
			{
				SetBusyState();
				GetDetail();
			}
		}

		void SetBusyState()
		{
			this.Category.Enabled = false;
			this.LimitResults.Enabled = false;
			this.SaveToList.Enabled = false;
			this.BtnOtherOptions.Enabled = false;
			this.BtnActions.Enabled = false;

			this.Progres.Visible = true;
			this.BtnExportToExcel.Visible = false;
			Session.IsProcessing = true;
			// IsStopScroll is set here so a resumed run never enters the listing loop; Start
			// clears it again after calling this.
			Session.IsStopScroll = true;
			this.BtnProses.Text = BaseConfig<TranslationStrings>.Current.Stop;
			this.BtnProses.Enabled = true;
			timerSaveSetting.Enabled = true;
			timerSaveToDb.Enabled = true;
		}

		public async void Start()
		{
			// A second start during a run is ignored; a limit that fails to parse is logged and
			// returns before any state is reset.
			if (Session.IsProcessing) return;
			try
			{
				Session.Category = Category.Text;
				Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
			}
			catch (Exception ex)
			{
				LogError(ex, "Start");
				return;
			}
			Session.Page = 1;
			Session.Targets.Clear();
			Session.ListIds.Clear();
			Result.Datas.Clear();
			Result.Saved = 0;
			SetBusyState();
			Session.IsStopScroll = false;
			Progres.Maximum = Session.TargetLimit;
			Progres.Value = 0;
			try
			{
				while (Session.IsProcessing && !Session.IsStopScroll)
				{
					// For Category "rent" on page 2 this loads SiteUrl + "/rent?page=2".
					string html = await Browser.LoadHtml(Session.Cfg.SiteUrl + "/" + Session.Category + "?page=" + Session.Page);
					await Wait(Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
					// Snapshot used below to tell whether this page added anything new.
					int found = Session.Targets.Count;
					// Group 1 is the relative detail path and group 2 the id between "details-"
					// and ".html".
					foreach (Match link in Regex.Matches(html, "href=\"(/property/details-([^\"]+)\\.html)\""))
					{
						string id = link.Groups[2].Value;
						// ListIds drops ids already seen on earlier pages; past the limit the loop
						// keeps going but adds nothing.
						if (Session.Targets.Count >= Session.TargetLimit || Session.ListIds.Contains(id)) continue;
						Session.ListIds.Add(id);
						Session.Targets.Add(new LeadTarget { Id = id, Url = Session.Cfg.SiteUrl + link.Groups[1].Value });
					}
					// Scanning stops when a page yields no new ids, such as past the last page, or
					// when the limit is reached.
					Session.IsStopScroll = Session.Targets.Count == found || Session.Targets.Count >= Session.TargetLimit;
					if (Session.IsStopScroll) break;
					await Wait(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
					Session.Page++;
				}
			}
			catch (Exception ex)
			{
				LogError(ex, "Start");
			}
			if (IsDisposed) return;
			// If the user stopped the run, LastProcess is not marked, and the GetDetail call below
			// skips its loop and goes straight to saving and resetting.
			if (Session.IsProcessing)
			{
				Session.LastProcess = Module1.SERT("㖂\uec78", 1321092681);
				SaveSession(false);
			}
			GetDetail();
		}

		public async void GetDetail()
		{
			Progres.Maximum = Session.Targets.Count;
			Progres.Value = 0;
			var cfg = Session.Cfg;
			string prefix = StringHelper.GetBetween(cfg.PhoneFormat, "⯅", "⯆");
			var initials = cfg.FilterPhoneInitial.Split(new string[] { "⯑" }, StringSplitOptions.None);
			// The front target is removed only after its attempt, so a session saved midway holds
			// just the unvisited targets.
			while (Session.IsProcessing && Session.Targets.Count > 0)
			{
				var target = Session.Targets[0];
				try
				{
					string html = await Browser.LoadHtml(target.Url);
					var lead = new Lead
					{
						Id = target.Id,
						Url = target.Url,
						Name = WebUtility.HtmlDecode(StringHelper.GetBetween(html, "<span class=\"agent\">", "</span>")),
						Phone = WebUtility.HtmlDecode(StringHelper.GetBetween(html, "href=\"tel:", "\""))
					};
					bool noPhone = string.IsNullOrEmpty(lead.Phone);
					// With prefix "+971" and initials "50" and "52", a phone "+97150..." passes
					// and "+97155..." is filtered out.
					bool otherInitial = !string.IsNullOrEmpty(cfg.FilterPhoneInitial) && !initials.Any(i => lead.Phone.StartsWith(prefix + i));
					if (!(cfg.IsSaveOnlyHasPhone && noPhone) && !otherInitial)
						Result.Datas.Add(lead);
				}
				catch (Exception ex)
				{
					LogError(ex, "GetDetail");
				}
				if (IsDisposed) return;
				// A target whose page threw is removed too, so it is not retried.
				Session.Targets.Remove(target);
				DecrementProgress();
				await Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
			}
			if (IsDisposed) return;
			// Clearing LastProcess keeps the next window from resuming a finished run.
			Session.LastProcess = "";
			SaveToDb();
			ResetIdleState();
		}

		async Task Wait(int min, int max)
		{
			// The bound is max + 1 because Random.Next excludes its upper bound, so max itself can
			// be drawn.
			WaitLeft = Rnd.Next(min, max + 1);
			Waiting.Text = TranslationStrings.Current.Waiting + " " + WaitLeft;
			Waiting.Visible = WaitLeft > 0;
			TimerWaiting.Start();
			// The wait ends early once IsProcessing is cleared, so Stop takes effect within about
			// 100 ms.
			while (WaitLeft > 0 && Session.IsProcessing)
				await Task.Delay(100);
			HideWaitingIndicator();
		}

		private void TimerWaiting_Tick(object sender, EventArgs e)
		{
			WaitLeft--;
			Waiting.Text = TranslationStrings.Current.Waiting + " " + WaitLeft;
		}

		void LogError(Exception ex, string step)
		{
			App.Debug(ex.Message, "FrmBayutCom:" + step);
			// Errors also go into Session.Logs, so they are written out with the session file.
			Session.Logs.Add(new Log { Date = DateTime.Now, Message = ex.Message });
		}

		public void SaveSession(bool saveToDb)
		{
			if (saveToDb) SaveToDb();
			// Creates the sessions folder on the first save.
			Directory.CreateDirectory(Path.GetDirectoryName(SessionFile));
			File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session));
		}

		void SaveToDb()
		{
			// With no list chosen nothing is saved and Saved stays put, so those leads are kept
			// for a later call.
			if (SaveToList.Text == "") return;
			while (Result.Saved < Result.Datas.Count)
			{
				// Saved is advanced before LeadStore.Save runs, so a lead whose save throws is not
				// attempted again.
				var saved = LeadStore.Save(SaveToList.Text, Result.Datas[Result.Saved++]);
				if (saved == SaveResult.Inserted) Session.JmlInsert++;
				else if (saved == SaveResult.Updated) Session.JmlUpdate++;
				else Session.JmlIgnored++;
			}
		}

		public void ResetCount()
		{
			Session.JmlInsert = 0;
			Session.JmlUpdate = 0;
			Session.JmlIgnored = 0;
			SaveSession(false);
		}

		public void ExportToCsv(string file)
		{
			// Each field is quoted with inner quotes doubled and null written as empty; a name a"b
			// becomes "a""b".
			var rows = Result.Datas.Select(l => string.Join(",", new[] { l.Id, l.Name, l.Phone, l.Url }.Select(v => "\"" + (v ?? "").Replace("\"", "\"\"") + "\"")));
			File.WriteAllLines(file, new[] { "Id,Name,Phone,Url" }.Concat(rows));
		}

		private void FrmBayutCom_Load(object sender, EventArgs e)
		{
			// URL filters are applied and the list box filled before any resume, so pages load
			// filtered and SaveToDb has a list name.
			ApplyFilterUrls();
			BtnRefreshList_Click(sender, e);
			RefreshUiState();
		}

		private void FrmBayutCom_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A run cut off here keeps LastProcess, so the next window resumes it.
			Session.IsProcessing = false;
			// Saves pending leads to the store, then writes the session file.
			SaveSession(true);
		}

		private void BtnProses_Click(object sender, EventArgs e)
		{
			if (Session.IsProcessing)
				Session.IsProcessing = false;
			else
				Start();
		}

		private void BtnOtherOptions_Click(object sender, EventArgs e)
		{
			// The dialog receives Session itself, so this Mapster copy of the settings is put back
			// when the dialog is cancelled.
			var cfg = Session.Cfg.Adapt<AppSettings>();
			using (var frm = new FrmBayutComSetting(Session))
			{
				if (frm.ShowDialog(this) != DialogResult.OK) { Session.Cfg = cfg; return; }
			}
			SaveSession(false);
			ApplyFilterUrls();
		}

		private void BtnRefreshList_Click(object sender, EventArgs e)
		{
			string list = SaveToList.Text;
			SaveToList.Items.Clear();
			SaveToList.Items.AddRange(LeadStore.Lists().ToArray());
			// Keeps the typed list name; an empty one takes the first list when any exist.
			SaveToList.Text = list != "" || SaveToList.Items.Count == 0 ? list : SaveToList.Items[0].ToString();
		}

		private void BtnAddList_Click(object sender, EventArgs e)
		{
			LeadStore.AddList(SaveToList.Text);
			BtnRefreshList_Click(sender, e);
		}

		private void BtnExportToExcel_Click(object sender, EventArgs e)
		{
			using (var dialog = new SaveFileDialog { Filter = "CSV|*.csv", FileName = Session.Category + ".csv" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK) ExportToCsv(dialog.FileName);
			}
		}

		void HideWaitingIndicator()
		{
			TimerWaiting.Stop();
			Waiting.Visible = false;
		}

		private void ApplyFilterUrls()
		{
			if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
			{
				// The separator comes from Module1.SERT.
				var urls = Session.Cfg.FilterUrls.Split(Module1.SERT("㖕", 1889416681), StringSplitOptions.None);
				Browser.InitFilterUrl(urls, CoreWebView2WebResourceContext.All);
			}
		}

		private void ResetIdleState()
		{
			Session.IsStopScroll = true;
			Session.IsProcessing = false;
			this.Category.Enabled = true;
			this.LimitResults.Enabled = true;
			this.SaveToList.Enabled = true;
			this.BtnAddList.Enabled = true;
			this.BtnRefreshList.Enabled = true;
			this.BtnOtherOptions.Enabled = true;
			this.BtnActions.Enabled = true;
			this.BtnProses.Text = BaseConfig<TranslationStrings>.Current.Start;
			this.BtnProses.Enabled = true;
			this.Progres.Visible = false;
			// Export is offered only when at least one lead was kept.
			this.BtnExportToExcel.Visible = Result.Datas.Count > 0;
			timerSaveSetting.Enabled = false;
			timerSaveToDb.Enabled = false;
			Session.LastUpdate = DateTime.UtcNow;
			SaveSession(false);
		}

		void DecrementProgress()
		{
			// Progres.Maximum is the target count when GetDetail starts, so the bar reaches it as
			// the queue empties.
			this.Progres.Value += 1;
		}
	}
}
