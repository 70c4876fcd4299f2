using System;
using Microsoft.Web.WebView2.Core;
using Sunny.UI;

namespace Obsalin
{
	public partial class FrmBayutCom : FrmWithCallBack
	{
		void RefreshUiState()
		{
			this.BtnContinue.Visible = false;
			if (Session.LastProcess == Module1.SERT("㖂\uec78", 1321092681))
			{
				this.Category.Enabled = false;
				this.LimitResults.Enabled = false;
				this.SaveToList.Enabled = false;
				this.BtnOtherOptions.Enabled = false;
				this.BtnActions.Enabled = false;

				this.Progres.Visible = true;
				this.BtnExportToExcel.Visible = false;
				Session.IsProcessing = true;
				Session.IsStopScroll = true;
				this.BtnProses.Text = BaseConfig<TranslationStrings>.Current.Stop;
				this.BtnProses.Enabled = true;
				timerSaveSetting.Enabled = true;
				timerSaveToDb.Enabled = true;
				GetDetail();
			}
		}

		void HideWaitingIndicator()
		{
			TimerWaiting.Stop();
			Waiting.Visible = false;
		}

		private void ApplyFilterUrls()
		{
			if (!string.IsNullOrEmpty(Session.Config.FilterUrls))
			{
				var urls = Session.Config.FilterUrls.Split(Module1.SERT("㖕", 1889416681), StringSplitOptions.None);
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
			this.BtnExportToExcel.Visible = Result.Datas.Count > 0;
			timerSaveSetting.Enabled = false;
			timerSaveToDb.Enabled = false;
			Session.LastUpdate = DateTime.Now;
			SaveSession(false);
		}

		void DecrementProgress()
		{
			this.Progres.Value += 1;
		}
	}
}
