using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmEgLoozapComSetting : UIEditForm
    {
        private AppSession Session;
        private bool SdhInit = false;

        private IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmEgLoozapComSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmEgLoozapComSetting_Load(object sender, EventArgs e)
        {
            this.SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            this.SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int step = 0;
            try
            {
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                step = 2;
                if (IntervalListMin.Text == "㚏") IntervalListMin.Text = "0";
                if (IntervalListMax.Text == "🙠") IntervalListMax.Text = "0";
                if (IntervalNextPageMin.Text == "閎") IntervalNextPageMin.Text = "0";
                if (IntervalNextPageMax.Text == "ꜣ") IntervalNextPageMax.Text = "0";
                if (IntervalDetailMin.Text == "槩") IntervalDetailMin.Text = "0";
                if (IntervalDetailMax.Text == "㱘") IntervalDetailMax.Text = "0";
                if (FilterUrls.Text.Right(1) == "냋") FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);
                step = 3;
                foreach (UITextBox interval in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax }) Convert.ToInt32(interval.Text);
                Session.Cfg.Username = Username.Text;
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug(string.Format("FrmEgLoozapComSetting.btnOK_Click. {0}, {1}", step, ex.Message), "ㄅㄢㄪㄣ");
                this.DialogResult = DialogResult.None;
                this.ShowErrorTip(ex.Message);
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (string.IsNullOrEmpty(cfg.Password) == false) Password.Text = cfg.Password.DecryptRSA("");
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            var texts = BaseConfig<CT>.Current;
            this.Text = texts.Options;
            TabOptions.Text = texts.Options;
            TabFilters.Text = texts.Filters;

            LblLogin.Text = texts.Login;
            LblUsername.Text = texts.Username;
            LblPassword.Text = texts.Password;

            LblOptions.Text = texts.Options;
            IsSaveOnlyHasPhone.Text = texts.IsSaveOnlyHasPhone;
            LblInterval.Text = texts.Interval;
            LblIntervalList.Text = texts.GetList;
            LblIntervalNextPage.Text = texts.NextPage;
            LblIntervalDetail.Text = texts.GetDetail;
            LblSecond1.Text = texts.Seconds;
            LblSecond2.Text = texts.Seconds;
            LblSecond3.Text = texts.Seconds;
            LblFilterUrls.Text = texts.FilterBlockedUrls;
            BtnReset.Text = texts.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            string Result = "";
            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("↷", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (string.IsNullOrEmpty(PhoneFormat.Text) == false && string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                {
                    string prefix = PhoneFormat.Text.GetBetween("↷", "ࢎ");
                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        string[] InitialList = FilterPhoneInitial.Text.Split("寣", StringSplitOptions.None);
                        List<string> PrefixedInitials = new List<string>();

                        foreach (string Initial in InitialList)
                        {
                            PrefixedInitials.Add(prefix + Initial + "寣寣");
                        }
                        Result = string.Join("蘯蘣", PrefixedInitials);
                    }
                }
            } 
            catch (Exception ex)
            {
                App.Debug("" + ex.Message, "ㄅㄢㄪㄣㄪㄪㄪㄪㄪㄵㄪㄣㄪ");
            }
            FilterPhoneInitialInfo.Text = Result + "寣寣" + BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            T Add<T>(Control parent, T control, int x, int y, int width) where T : Control
            {
                control.SetBounds(x, y, width, control.Height);
                parent.Controls.Add(control);
                return control;
            }

            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tab1.TabPages.Add(TabOptions);
            Tab1.TabPages.Add(TabFilters);
            Controls.Add(Tab1);
            Tab1.BringToFront();

            LblLogin = Add(TabOptions, new UILabel(), 10, 10, 300);
            LblUsername = Add(TabOptions, new UILabel(), 20, 40, 125);
            Username = Add(TabOptions, new UITextBox(), 150, 37, 280);
            LblPassword = Add(TabOptions, new UILabel(), 20, 70, 125);
            Password = Add(TabOptions, new UITextBox { UseSystemPasswordChar = true }, 150, 67, 280);
            LblOptions = Add(TabOptions, new UILabel(), 10, 105, 300);
            IsSaveOnlyHasPhone = Add(TabOptions, new UICheckBox(), 20, 130, 410);
            LblPhoneFormat = Add(TabOptions, new UILabel { Text = "Phone format" }, 20, 160, 125);
            PhoneFormat = Add(TabOptions, new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 150, 157, 280);
            PhoneFormat.Items.AddRange(new object[] { "+20 1XX XXX XXXX", "01XX XXX XXXX", "201XXXXXXXXX" });
            LblFilterPhoneInitial = Add(TabOptions, new UILabel { Text = "Phone initials" }, 20, 190, 125);
            FilterPhoneInitial = Add(TabOptions, new UITextBox(), 150, 187, 280);
            FilterPhoneInitialInfo = Add(TabOptions, new UILabel { Height = 40 }, 150, 215, 280);
            LblInterval = Add(TabOptions, new UILabel(), 10, 260, 300);
            LblIntervalList = Add(TabOptions, new UILabel(), 20, 290, 125);
            IntervalListMin = Add(TabOptions, new UITextBox(), 150, 287, 50);
            uiLabel11 = Add(TabOptions, new UILabel { Text = "-" }, 205, 290, 15);
            IntervalListMax = Add(TabOptions, new UITextBox(), 220, 287, 50);
            LblSecond1 = Add(TabOptions, new UILabel(), 280, 290, 150);
            LblIntervalNextPage = Add(TabOptions, new UILabel(), 20, 320, 125);
            IntervalNextPageMin = Add(TabOptions, new UITextBox(), 150, 317, 50);
            uiLabel7 = Add(TabOptions, new UILabel { Text = "-" }, 205, 320, 15);
            IntervalNextPageMax = Add(TabOptions, new UITextBox(), 220, 317, 50);
            LblSecond2 = Add(TabOptions, new UILabel(), 280, 320, 150);
            LblIntervalDetail = Add(TabOptions, new UILabel(), 20, 350, 125);
            IntervalDetailMin = Add(TabOptions, new UITextBox(), 150, 347, 50);
            uiLabel1 = Add(TabOptions, new UILabel { Text = "-" }, 205, 350, 15);
            IntervalDetailMax = Add(TabOptions, new UITextBox(), 220, 347, 50);
            LblSecond3 = Add(TabOptions, new UILabel(), 280, 350, 150);
            BtnReset = Add(TabOptions, new UISymbolButton(), 150, 385, 180);

            LblFilterUrls = Add(TabFilters, new UILabel(), 10, 10, 420);
            FilterUrls = Add(TabFilters, new UITextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Height = 340 }, 10, 35, 420);

            ClientSize = new System.Drawing.Size(460, 490);
            Load += FrmEgLoozapComSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }
    }
}
