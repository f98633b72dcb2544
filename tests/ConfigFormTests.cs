/*
 * Checks the main form's start-up state, the firmware label following the model combo, the check
 * button tracking whether the path text names an existing file, and close handling controlled by
 * the private workingFlg. Each test opens the form through StartMainWindow, so Load has already
 * run against the settings folder of the output directory.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LibConfigCS.Tests
{
    public class ConfigFormTests : FormTestBase
    {
        [Fact]
        public void StartShowsMessagesAndEveryModel()
        {
            using (configForm form = StartMainWindow())
            {
                Assert.Equal(LoadMessages().FormTitle, form.Text);
                // initialize_form は messages.xml を読めたときだけ走り、チェックボタンを抑制する
                Assert.False(Find<Button>(form, "checkButton").Enabled);
                ComboBox models = Find<ComboBox>(form, "modelCombo");
                // The combo's items are DataRowViews, and NAME is the column compared here, in the
                // order the settings data lists the models.
                Assert.Equal(new[] { "SIP-Phone SP-100", "SIP-Phone SP-200" },
                    models.Items.Cast<DataRowView>().Select(row => row["NAME"].ToString()).ToArray());
                Assert.Equal("01.020", Find<Label>(form, "firmwareDetail").Text);
            }
        }

        [Fact]
        public void ChoosingAModelShowsItsFirmwareVersion()
        {
            using (configForm form = StartMainWindow())
            {
                // Changing SelectedIndex raises the selection change that rewrites firmwareDetail.
                Find<ComboBox>(form, "modelCombo").SelectedIndex = 1;
                Assert.Equal("02.105", Find<Label>(form, "firmwareDetail").Text);
            }
        }

        [Fact]
        public void StartCheckingIsEnabledOnlyForAnExistingFile()
        {
            using (configForm form = StartMainWindow())
            {
                TextBox path = Find<TextBox>(form, "configText");
                Button check = Find<Button>(form, "checkButton");
                // Any existing file enables the button; messages.xml is used only because it is
                // known to exist.
                path.Text = Path.GetFullPath("settings/messages.xml");
                Assert.True(check.Enabled);
                // Text made only of spaces counts as no file.
                path.Text = "  ";
                Assert.False(check.Enabled);
                path.Text = Path.GetFullPath("missing.cfg");
                Assert.False(check.Enabled);
            }
        }

        [Fact]
        public void ClosingIsRefusedWhileCheckingAndOtherwiseRemovesTheWorkFiles()
        {
            Directory.CreateDirectory("config");
            string[] workFiles = { ErrorFile, "config/config.db", "config/config-tmp.db" };
            foreach (string file in workFiles)
            {
                File.WriteAllText(file, "x");
            }
            using (configForm form = StartMainWindow())
            {
                // Setting the flag through reflection stands in for a check that is still running.
                SetField(form, "workingFlg", true);
                form.Close();
                // The close is cancelled: the form stays visible and none of the work files are
                // deleted.
                Assert.True(form.Visible);
                Assert.True(workFiles.All(File.Exists));

                SetField(form, "workingFlg", false);
                form.Close();
                // With the flag cleared, closing deletes the error file and both database files
                // under config.
                Assert.DoesNotContain(workFiles, File.Exists);
            }
        }
    }
}
