/*
 * Exercises the configuration check and its result dialog through the real forms. Check drives the
 * form's non-public CheckConfiguration for the model currently selected, and the first test
 * compares the error file it writes with the first four entries of ErrorLines. OpenResult writes
 * all eight entries of ErrorLines to that same file before building checkResult, so the dialog
 * test and the save test start from identical input, including an empty last line and an
 * unrecognised error kind.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LibConfigCS.xml;
using Xunit;

namespace LibConfigCS.Tests
{
    public class CheckTests : FormTestBase
    {
        /// <summary>configForm.CFG_FILE_PREPRO</summary>
        private const int CFG_FILE_PREPRO = 3;

        /// <summary>
        /// Each entry is a bracketed number, an error kind before the first colon, then the
        /// offending text; the first four are what the check writes for faults.cfg, and the rest
        /// cover file-level errors, an unknown kind and a trailing empty line.
        /// </summary>
        private static readonly string[] ErrorLines =
        {
            "[3]value error:SIP_SERVER_PORT=70000",
            "[4]param error:VOLUME=5",
            "[5]multi error:SIP_SERVER_ADDR=backup.example.test",
            "[6]format error:no equals sign",
            "[0]file size too large:/tmp/large.cfg",
            "[0]pre-saved file not exists:/tmp/gone.cfg",
            "[8]other error:X=1[8]:detail",
            "",
        };

        private static bool Check(configForm form, string cfgFile)
        {
            // The DLL name comes from the combo's current selection, so the check runs against
            // whichever model the form has selected at this moment.
            DataRow model = (Find<ComboBox>(form, "modelCombo").SelectedItem as DataRowView).Row;
            // The path is made absolute before the call, and the boxed result is cast to bool; the
            // tests expect true even when faults are found.
            return (bool)Call(form, "CheckConfiguration", Path.GetFullPath(cfgFile), model["DLL"].ToString(), CFG_FILE_PREPRO);
        }

        [Fact]
        public void CheckWritesEachFaultOfTheFileLineByLine()
        {
            // The bracketed numbers in ErrorLines are 1-based lines of this file: the port on 3,
            // the volume on 4, the repeated address on 5, the missing equals sign on 6; the
            // comment, the quoted value, the blank line and AUTO_ANSWER produce no entry.
            File.WriteAllText("faults.cfg", "# SP-100\n" +
                "SIP_SERVER_ADDR=\"sip.example.test\"\n" +
                "SIP_SERVER_PORT=70000\n" +
                "VOLUME=5\n" +
                "SIP_SERVER_ADDR=backup.example.test\n" +
                "no equals sign\n" +
                "\n" +
                "AUTO_ANSWER=Y\n");
            // CRLF endings and a quoted value are used in a file that is expected to produce no
            // errors.
            File.WriteAllText("clean.cfg", "SIP_SERVER_PORT=\"5060\"\r\nAUTO_ANSWER=N\r\n");
            using (configForm form = StartMainWindow())
            {
                Assert.True(Check(form, "faults.cfg"));
                // Only the four line-level errors are expected; ErrorFile resolves in the working
                // directory chosen by FormTestBase.
                Assert.Equal(ErrorLines.Take(4), File.ReadAllLines(ErrorFile));

                // Removing it first lets the next assertion show that a check with no faults
                // writes no error file, rather than leaving an older one in place.
                File.Delete(ErrorFile);
                Assert.True(Check(form, "clean.cfg"));
                Assert.False(File.Exists(ErrorFile));
            }
        }

        private static checkResult OpenResult(Messages messages)
        {
            // Every dialog opened through this helper reads these same eight lines.
            File.WriteAllLines(ErrorFile, ErrorLines);
            checkResult result = new checkResult(messages, false, "faults.cfg");
            // Show raises the dialog's Load, and the label and grid assertions depend on it having
            // run.
            result.Show();
            return result;
        }

        [Fact]
        public void ResultDialogListsEveryFaultWithItsText()
        {
            Messages messages = LoadMessages();
            using (checkResult result = OpenResult(messages))
            {
                Assert.Equal("faults.cfg", Find<Label>(result, "fileName").Text);
                // Seven, not eight: the empty final line of ErrorLines is not counted as an error.
                Assert.Equal("7 errors were found.", Find<Label>(result, "errCntMessage").Text);
                DataGridView grid = Find<DataGridView>(result, "resultGrid");
                string[][] rows = grid.Rows.Cast<DataGridViewRow>()
                    .Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => (string)cell.Value).ToArray()).ToArray();
                Assert.Equal(new[]
                {
                    new[] { "3", messages.ValueError, "SIP_SERVER_PORT=70000" },
                    new[] { "4", messages.ParamError, "VOLUME=5" },
                    new[] { "5", messages.MultiError, "SIP_SERVER_ADDR=backup.example.test" },
                    new[] { "6", messages.FormatError, "no equals sign" },
                    new[] { "0", messages.TooLarge, "/tmp/large.cfg" },
                    new[] { "0", messages.NotExists, "/tmp/gone.cfg" },
                    // 未知の種別はそのまま、データ末尾の同じ行番号の "[8]:…" は除く
                    new[] { "8", "other error", "X=1" },
                }, rows);
            }
        }

        [Fact]
        public void SaveWritesTheRowsAsTabSeparatedShiftJis()
        {
            Messages messages = LoadMessages();
            File.WriteAllText("result.tsv", "an earlier result that is replaced\n");
            using (checkResult result = OpenResult(messages))
            {
                Call(result, "saveResult", "result.tsv");
            }
            string[] saved = File.ReadAllLines("result.tsv", Encoding.GetEncoding("Shift_JIS"));
            // One tab-separated line per grid row, and nothing of the earlier content of
            // result.tsv remains.
            Assert.Equal(7, saved.Length);
            Assert.Equal("3\t" + messages.ValueError + "\tSIP_SERVER_PORT=70000", saved[0]);
            Assert.Equal("8\tother error\tX=1", saved[6]);

            // 消せない既存ファイルを選んだときは閉じる処理から例外を出さず、エラーを表示する
            using (checkResult result = OpenResult(messages))
            {
                // The path exists but cannot be replaced, so saveResult must show a message box
                // instead of throwing; CloseMessageBox dismisses it so the test does not block,
                // and its caption is compared with messages.SystemError.
                Assert.Equal(messages.SystemError, CloseMessageBox(() => Call(result, "saveResult", "/proc/version")));
            }
        }
    }
}
