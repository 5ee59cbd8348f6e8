/*
 * Checks that options survive between windows. Values set on one main window are saved when it
 * closes and read back by the next, and a password stored encrypted in Settings is shown decrypted
 * by a fresh window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ConvertPowerpointToEXE4dots.Properties;
using Xunit;
using static ConvertPowerpointToEXE4dots.Tests.Helpers;

namespace ConvertPowerpointToEXE4dots.Tests
{
    public class StartTests
    {
        [Fact]
        public void OptionsSavedOnCloseComeBackOnStart()
        {
            frmMain form = OpenMainWindow();
            Get<TextBox>(form, "txtWindowTitle").Text = "My show";
            // An empty message must come back empty rather than being replaced by a default.
            Get<TextBox>(form, "txtMessageStart").Text = "";
            Get<CheckBox>(form, "chkMaximumViewTimes").Checked = true;
            Get<CheckBox>(form, "chkMaximumReadingTime").Checked = false;
            Get<NumericUpDown>(form, "nudWatermarkOpacity").Value = 40;
            Get<DateTimePicker>(form, "dpViewToDate").Value = new DateTime(2030, 5, 6);
            Get<DateTimePicker>(form, "dpViewToDate").Checked = true;
            Get<Button>(form, "btnSplashScreenBackColor").BackColor = Color.FromArgb(10, 20, 30);
            Get<ComboBox>(form, "cmbBackgroundMusic").Text = "/music/one.mp3";
            Get<TextBox>(form, "txtAskForPassword").Text = "secret";
            com.tortetro.ucVideoImage.SelectingShiftImages = true;
            // Releasing Shift must clear the static SelectingShiftImages flag.
            Call(form, "frmMain_KeyUp", form, new KeyEventArgs(Keys.ShiftKey));
            Assert.False(com.tortetro.ucVideoImage.SelectingShiftImages);
            form.Close();

            form = OpenMainWindow();
            Assert.Equal("My show", Get<TextBox>(form, "txtWindowTitle").Text);
            Assert.Equal("", Get<TextBox>(form, "txtMessageStart").Text);
            Assert.True(Get<CheckBox>(form, "chkMaximumViewTimes").Checked);
            Assert.Equal(40, Get<NumericUpDown>(form, "nudWatermarkOpacity").Value);
            // Only the date is compared, so any time of day stored with it does not matter.
            Assert.Equal(new DateTime(2030, 5, 6), Get<DateTimePicker>(form, "dpViewToDate").Value.Date);
            Assert.True(Get<DateTimePicker>(form, "dpViewToDate").Checked);
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), Get<Button>(form, "btnSplashScreenBackColor").BackColor.ToArgb());
            // The music path comes back as the first entry of the combo's list, not only as its
            // text.
            Assert.Equal("/music/one.mp3", Get<ComboBox>(form, "cmbBackgroundMusic").Items[0]);
            Assert.Equal("secret", Get<TextBox>(form, "txtAskForPassword").Text);
            form.Close();
        }
    
        [Fact]
        public void PasswordSavedByAConversionWithoutClosingComesBack()
        {
            // The password is stored encrypted with the settings key, and the new window must show
            // it decrypted.
            Settings.Default.AskForPasswordValue = EncryptHelper.EncryptString("pw2", "SETTINGS_ENCRYPTION_KEY");
            frmMain form = OpenMainWindow();
            Assert.Equal("pw2", Get<TextBox>(form, "txtAskForPassword").Text);
            form.Close();
        }
    }
}
