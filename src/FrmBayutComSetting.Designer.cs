using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmBayutComSetting
    {
        private void InitializeComponent()
        {
            this.Tab1 = new UITabControl { Dock = DockStyle.Fill };
            this.TabOptions = new TabPage();
            this.TabFilters = new TabPage();
            this.LblLogin = new UILabel { Location = new Point(8, 10), Font = new Font(Font, FontStyle.Bold) };
            this.LblUsername = new UILabel { Location = new Point(16, 38) };
            this.Username = new UITextBox { Name = "Username", Location = new Point(140, 35), Width = 220 };
            this.LblPassword = new UILabel { Location = new Point(16, 66) };
            this.Password = new UITextBox { Name = "Password", Location = new Point(140, 63), Width = 220, UseSystemPasswordChar = true };
            this.LblOptions = new UILabel { Location = new Point(8, 100), Font = new Font(Font, FontStyle.Bold) };
            this.IsSaveOnlyHasPhone = new UICheckBox { Name = "IsSaveOnlyHasPhone", Location = new Point(16, 124) };
            this.LblPhoneFormat = new UILabel { Text = "Phone format", Location = new Point(16, 156) };
            this.PhoneFormat = new UIComboBox { Name = "PhoneFormat", Location = new Point(140, 153), Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
            this.LblFilterPhoneInitial = new UILabel { Text = "Phone initial", Location = new Point(16, 184) };
            this.FilterPhoneInitial = new UITextBox { Name = "FilterPhoneInitial", Location = new Point(140, 181), Width = 300 };
            this.FilterPhoneInitialInfo = new UILabel { Name = "FilterPhoneInitialInfo", Location = new Point(140, 207) };
            this.LblInterval = new UILabel { Location = new Point(8, 236), Font = new Font(Font, FontStyle.Bold) };
            this.LblIntervalList = new UILabel { Location = new Point(16, 262) };
            this.IntervalListMin = new UITextBox { Name = "IntervalListMin", Location = new Point(140, 259), Width = 50 };
            this.LblTo1 = new UILabel { Text = "-", Location = new Point(196, 262) };
            this.IntervalListMax = new UITextBox { Name = "IntervalListMax", Location = new Point(212, 259), Width = 50 };
            this.LblSecond1 = new UILabel { Location = new Point(268, 262) };
            this.LblIntervalNextPage = new UILabel { Location = new Point(16, 290) };
            this.IntervalNextPageMin = new UITextBox { Name = "IntervalNextPageMin", Location = new Point(140, 287), Width = 50 };
            this.LblTo2 = new UILabel { Text = "-", Location = new Point(196, 290) };
            this.IntervalNextPageMax = new UITextBox { Name = "IntervalNextPageMax", Location = new Point(212, 287), Width = 50 };
            this.LblSecond2 = new UILabel { Location = new Point(268, 290) };
            this.LblIntervalDetail = new UILabel { Location = new Point(16, 318) };
            this.IntervalDetailMin = new UITextBox { Name = "IntervalDetailMin", Location = new Point(140, 315), Width = 50 };
            this.LblTo3 = new UILabel { Text = "-", Location = new Point(196, 318) };
            this.IntervalDetailMax = new UITextBox { Name = "IntervalDetailMax", Location = new Point(212, 315), Width = 50 };
            this.LblSecond3 = new UILabel { Location = new Point(268, 318) };
            this.BtnReset = new UISymbolButton { Name = "BtnReset", Location = new Point(16, 350), Width = 140 };
            this.LblFilterUrls = new UILabel { Location = new Point(8, 10) };
            this.FilterUrls = new UITextBox { Name = "FilterUrls", Location = new Point(8, 34), Width = 440 };

            this.PhoneFormat.Items.Add(new AppSettings().PhoneFormat);
            this.TabOptions.Controls.AddRange(new Control[] {
                LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone,
                LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo,
                LblInterval, LblIntervalList, IntervalListMin, LblTo1, IntervalListMax, LblSecond1,
                LblIntervalNextPage, IntervalNextPageMin, LblTo2, IntervalNextPageMax, LblSecond2,
                LblIntervalDetail, IntervalDetailMin, LblTo3, IntervalDetailMax, LblSecond3, BtnReset });
            this.TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });
            this.Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            this.Controls.Add(this.Tab1);
            this.Tab1.BringToFront();
            this.ClientSize = new Size(480, 460);
            this.StartPosition = FormStartPosition.CenterScreen;

            this.Load += FrmBayutComSetting_Load;
            this.btnOK.Click += btnOK_Click;
            this.BtnReset.Click += BtnReset_Click;
            this.PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            this.FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            this.IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
        }
    }
}
