/*
 * Drives the settings dialog through xUnit: each test builds an AppSession with chosen
 * AppSettings, opens the form, reaches its private controls and session by reflection, edits texts
 * or clicks buttons, then checks the controls and session.Cfg. Passwords go in through
 * EncryptRSA(""), which falls back to the default key container, so the tests decrypt with the
 * same key pair.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests run one at a time under the assembly attribute above, which matters because one test adds
/// a listener to the process-wide Trace.Listeners.
/// </summary>
public class SettingsFormTests
{
    /// <summary>
    /// Shows the form without blocking; Button.PerformClick raises Click only when the button can
    /// be selected, which needs a visible form.
    /// </summary>
    private static FrmEgLoozapComSetting Open(AppSettings cfg)
    {
        var form = new FrmEgLoozapComSetting(new AppSession("EgLoozapCom", "eg.loozap.com", cfg));
        form.Show();
        return form;
    }

    private static T Get<T>(Form form, string name) where T : class
    {
        // A misspelt name leaves field null and throws NullReferenceException; a wrong T throws
        // InvalidCastException.
        var field = form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        return (T)field.GetValue(form);
    }

    private static string Text(Form form, string name) => Get<Control>(form, name).Text;

    private static AppSession Session(Form form) => Get<AppSession>(form, "Session");

    private static void Click(Form form, string name) => Get<Button>(form, name).PerformClick();

    [Fact]
    public void Opening_ShowsTheSettingsDecryptedAndTheTranslatedTexts()
    {
        var cfg = new AppSettings { Username = "ahmed", Password = "s3cret".EncryptRSA(""), IntervalDetailMax = 9, FilterUrls = "ads.example" };
        using (var form = Open(cfg))
        {
            var ct = BaseConfig<CT>.Current;
            Assert.Equal("ahmed", Text(form, "Username"));
            Assert.Equal("s3cret", Text(form, "Password"));
            Assert.Equal("9", Text(form, "IntervalDetailMax"));
            Assert.Equal("ads.example", Text(form, "FilterUrls"));
            Assert.Equal(ct.Options, form.Text);
            Assert.Equal(ct.FilterBlockedUrls, Text(form, "LblFilterUrls"));
            Assert.Equal(ct.Seconds, Text(form, "LblSecond3"));
            Assert.EndsWith(ct.PhoneInitial, Text(form, "FilterPhoneInitialInfo"));
        }
    }

    [Fact]
    public void Ok_StoresTheFieldsWithThePasswordEncrypted()
    {
        using (var form = Open(new AppSettings()))
        {
            var session = Session(form);
            // Set to MinValue so the later NotEqual proves the OK click stamped a new time.
            session.LastUpdate = DateTime.MinValue;
            Get<Control>(form, "Username").Text = "omar";
            Get<Control>(form, "Password").Text = "pa55";
            Get<Control>(form, "IntervalNextPageMin").Text = "3";
            Get<Control>(form, "IntervalDetailMax").Text = "8";
            Get<Control>(form, "FilterUrls").Text = "spam.example";
            Click(form, "btnOK");
            Assert.Equal("omar", session.Cfg.Username);
            // Without OAEP, Encrypt pads with random bytes, so the stored text differs each run;
            // the test checks it is not plain and decrypts it instead of matching a fixed value.
            Assert.NotEqual("pa55", session.Cfg.Password);
            Assert.Equal("pa55", session.Cfg.Password.DecryptRSA(""));
            Assert.Equal(3, session.Cfg.IntervalNextPageMin);
            Assert.Equal(8, session.Cfg.IntervalDetailMax);
            Assert.Equal("spam.example", session.Cfg.FilterUrls);
            Assert.NotEqual(DateTime.MinValue, session.LastUpdate);
        }
    }

    /// <summary>
    /// Trace.WriteLine(message, category) from App.Debug reaches WriteLine as "category: message",
    /// hence the Contains check below.
    /// </summary>
    private class Lines : TraceListener
    {
        public readonly List<string> All = new List<string>();
        public override void Write(string message) => All.Add(message);
        public override void WriteLine(string message) => All.Add(message);
    }

    [Fact]
    public void Ok_ReportsAnIntervalThatIsNotANumberSavesNothingAndStaysOpen()
    {
        var lines = new Lines();
        Trace.Listeners.Add(lines);
        try
        {
            using (var form = Open(new AppSettings { Username = "ahmed", IntervalListMin = 2, IntervalDetailMax = 7 }))
            {
                Get<Control>(form, "Username").Text = "omar";
                Get<Control>(form, "IntervalListMin").Text = "4";
                // Username and IntervalListMin get valid new values first, so the asserts below
                // show one bad field stops the whole save.
                Get<Control>(form, "IntervalDetailMax").Text = "seven";
                Click(form, "btnOK");
                Assert.Contains(lines.All, l => l.Contains("FrmEgLoozapComSetting.btnOK_Click. 3"));
                Assert.Equal("ahmed", Session(form).Cfg.Username);
                Assert.Equal(2, Session(form).Cfg.IntervalListMin);
                Assert.Equal(7, Session(form).Cfg.IntervalDetailMax);
                // The button's click puts btnOK's DialogResult.OK on the form before Click
                // handlers run, so None here requires the handler to reset it.
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }
        finally
        {
            Trace.Listeners.Remove(lines);
        }
    }

    [Fact]
    public void Reset_ShowsTheDefaults()
    {
        using (var form = Open(new AppSettings { Username = "ahmed", Password = "s3cret".EncryptRSA(""), IntervalListMax = 9 }))
        {
            Get<Control>(form, "FilterUrls").Text = "spam.example";
            Click(form, "BtnReset");
            // A fresh AppSettings supplies the expected defaults; the password is expected empty
            // rather than compared to a default.
            var defaults = new AppSettings();
            Assert.Equal(defaults.Username, Text(form, "Username"));
            Assert.Equal("", Text(form, "Password"));
            Assert.Equal(defaults.IntervalListMax.ToString(), Text(form, "IntervalListMax"));
            Assert.Equal(defaults.FilterUrls, Text(form, "FilterUrls"));
            Assert.Equal(defaults.FilterPhoneInitial, Text(form, "FilterPhoneInitial"));
        }
    }

    [Fact]
    public void PhoneFormatInitialsAndSaveOnlyHasPhone_ApplyAtOnce()
    {
        using (var form = Open(new AppSettings()))
        {
            var cfg = Session(form).Cfg;
            var format = Get<ComboBox>(form, "PhoneFormat");
            // No OK click follows: these edits are expected to reach session.Cfg as soon as each
            // control changes.
            format.SelectedIndex = 1;
            Get<Control>(form, "FilterPhoneInitial").Text = "10";
            Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
            Assert.Equal(format.Items[1], cfg.PhoneFormat);
            Assert.Equal("10", cfg.FilterPhoneInitial);
            Assert.True(cfg.IsSaveOnlyHasPhone);
            Assert.Contains("10", Text(form, "FilterPhoneInitialInfo"));
        }
    }

    [Fact]
    public void SetData_HoldsTheGivenListsAndStampsTheTime()
    {
        // JmlInsert is preset to 4 to show SetData leaves it alone; Assert.Same checks the lists
        // are kept by reference, not copied.
        var session = new AppSession("EgLoozapCom", "eg.loozap.com", new AppSettings()) { LastUpdate = DateTime.MinValue, JmlInsert = 4 };
        var results = new List<Lead> { new Lead() };
        var logs = new List<Log>();
        session.SetData(results, logs);
        Assert.Same(results, session.Results);
        Assert.Same(logs, session.Logs);
        Assert.NotEqual(DateTime.MinValue, session.LastUpdate);
        Assert.Equal(4, session.JmlInsert);
    }
}
