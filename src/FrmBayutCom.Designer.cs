using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;
using Obsalin.Lib;

namespace Obsalin
{
    partial class FrmBayutCom
    {
        private System.ComponentModel.IContainer components;
        private UITextBox Category;
        private UITextBox LimitResults;
        private UIComboBox SaveToList;
        private UISymbolButton BtnAddList;
        private UISymbolButton BtnRefreshList;
        private UISymbolButton BtnProses;
        private UISymbolButton BtnOtherOptions;
        private UISymbolButton BtnActions;
        private UISymbolButton BtnContinue;
        private UISymbolButton BtnExportToExcel;
        private ProgressBar Progres;
        private UILabel Waiting;
        private Timer TimerWaiting;
        private Timer timerSaveSetting;
        private Timer timerSaveToDb;
        private Browser Browser;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Category = new UITextBox { Name = "Category", Location = new Point(110, 12), Width = 180 };
            this.LimitResults = new UITextBox { Name = "LimitResults", Location = new Point(400, 12), Width = 60 };
            this.SaveToList = new UIComboBox { Name = "SaveToList", Location = new Point(110, 44), Width = 180 };
            this.BtnAddList = new UISymbolButton { Name = "BtnAddList", Text = "Add list", Location = new Point(300, 43), Width = 90 };
            this.BtnRefreshList = new UISymbolButton { Name = "BtnRefreshList", Text = "Refresh", Location = new Point(400, 43), Width = 90 };
            this.BtnProses = new UISymbolButton { Name = "BtnProses", Text = TranslationStrings.Current.Start, Location = new Point(12, 80), Width = 90 };
            this.BtnOtherOptions = new UISymbolButton { Name = "BtnOtherOptions", Text = TranslationStrings.Current.Options, Location = new Point(110, 80), Width = 90 };
            this.BtnActions = new UISymbolButton { Name = "BtnActions", Text = "Actions", Location = new Point(208, 80), Width = 90 };
            this.BtnContinue = new UISymbolButton { Name = "BtnContinue", Text = "Continue", Location = new Point(306, 80), Width = 90, Visible = false };
            this.BtnExportToExcel = new UISymbolButton { Name = "BtnExportToExcel", Text = "Export", Location = new Point(404, 80), Width = 90, Visible = false };
            this.Progres = new ProgressBar { Name = "Progres", Location = new Point(12, 118), Width = 380, Visible = false };
            this.Waiting = new UILabel { Name = "Waiting", Location = new Point(400, 122), Visible = false };
            this.Browser = new Browser { Location = new Point(12, 150), Size = new Size(600, 20) };
            this.TimerWaiting = new Timer(components) { Interval = 1000 };
            this.timerSaveSetting = new Timer(components) { Interval = 10000 };
            this.timerSaveToDb = new Timer(components) { Interval = 5000 };

            this.Controls.AddRange(new Control[] {
                new UILabel { Text = "Category", Location = new Point(12, 15) }, Category,
                new UILabel { Text = "Limit", Location = new Point(310, 15) }, LimitResults,
                new UILabel { Text = "Save to list", Location = new Point(12, 47) }, SaveToList, BtnAddList, BtnRefreshList,
                BtnProses, BtnOtherOptions, BtnActions, BtnContinue, BtnExportToExcel, Progres, Waiting, Browser });
            this.ClientSize = new Size(624, 180);

            this.Load += FrmBayutCom_Load;
            this.FormClosing += FrmBayutCom_FormClosing;
            this.BtnProses.Click += BtnProses_Click;
            this.BtnOtherOptions.Click += BtnOtherOptions_Click;
            this.BtnAddList.Click += BtnAddList_Click;
            this.BtnRefreshList.Click += BtnRefreshList_Click;
            this.BtnExportToExcel.Click += BtnExportToExcel_Click;
            this.TimerWaiting.Tick += TimerWaiting_Tick;
            this.timerSaveSetting.Tick += (s, e) => SaveSession(false);
            this.timerSaveToDb.Tick += (s, e) => SaveSession(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
