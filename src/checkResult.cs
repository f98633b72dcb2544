/*
 * Shows the results of a configuration check and can save them as a tab-separated file. The
 * constructor stores the messages, the save flag and the checked file path. Loading the form
 * applies the message texts, then reads error.txt from the current directory and fills the grid
 * with one row per bracketed line, each error kind turned into display text. Closing, by the
 * button or by any other route, passes through Process_Close, which offers a save dialog only
 * while the save flag is still set.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using LibConfigCS.xml;

namespace LibConfigCS
{
    /// <summary>
    /// チェック結果のダイアログ
    /// </summary>
    public partial class checkResult : Form
    {
        /// <summary>保存ファイル初期値パス</summary>
        private const string INIT_PATH = @"C:\";
        /// <summary>保存ファイル初期値ファイル名</summary>
        private const string INIT_FILE = @"checkResult.tsv";
        /// <summary>保存エンコード</summary>
        private const string SHIFT_JIS = "Shift_JIS";

        #region エラー種別定義
        /// <summary>エラー種別：複数行に渡るエラー</summary>
        private const string LOG_MULTILINE_ERROR = "multi error";
        /// <summary>エラー種別：引数エラー</summary>
        private const string LOG_PARAMETER_ERROR = "param error";
        /// <summary>エラー種別：値エラー</summary>
        private const string LOG_PARAMETER_VALUE_ERROR = "value error";
        /// <summary>エラー種別：ファイルサイズが大きすぎる</summary>
        private const string LOG_FILESIZE_ERROR = "file size too large";
        /// <summary>エラー種別：フォーマットエラー</summary>
        private const string LOG_FORMAT_ERROR = "format error";
        /// <summary>エラー種別：チェック前ファイルが存在しない</summary>
        private const string LOG_OLD_FILE_NOT_EXIST = "pre-saved file not exists";
        #endregion エラー種別定義

        /// <summary>
        /// メッセージ情報
        /// </summary>
        private Messages messages;

        /// <summary>
        /// 保存済みフラグ
        /// </summary>
        private bool saveFlg;

        /// <summary>
        /// チェック対象ファイルパス
        /// </summary>
        private string filePath = String.Empty;

        /// <summary>
        /// フォーム初期化
        /// </summary>
        public checkResult(params object[] args)
        {
            // The arguments are read by position, so callers must pass the Messages object, the
            // save flag and the checked file path in exactly this order; a missing element or a
            // different type throws here, before the form exists.
            messages = (Messages)args[0];

            saveFlg = (bool)args[1];

            filePath = (string)args[2];

            // The fields are set before the controls are built, but they are only read later by
            // the Load handler, so this order is not required by InitializeComponent itself.
            InitializeComponent();
        }

        /// <summary>
        /// 結果ダイアログ立上げ時の初期化処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkResult_Load(object sender, EventArgs e)
        {
            // フォームの初期化
            initialize_form();

            // エラー情報の表示
            errorInformation_Display();
        }

        /// <summary>
        /// 閉じるボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            // ファイル保存処理
            Process_Close();

            // Close raises FormClosing, which calls Process_Close a second time; that call does
            // nothing because the first one has already cleared saveFlg.
            Close();
        }

        /// <summary>
        /// フォームクローズ時イベント
        /// </summary>
        private void checkResult_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ファイル保存処理
            Process_Close();
        }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        private void initialize_form()
        {
            // Without messages the form keeps the designer texts, and the error list is still
            // loaded afterwards by the Load handler.
            if (messages == null)
            {
                MessageBox.Show(@"The file of Messages is empty." +
                        "It is in an abnormal state.", @"System error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            fileName.Text = filePath;

            this.Text = messages.ResultDlgTitle;
            // Error-count text is set here without a number; errorInformation_Display later
            // prepends the count, so with 3 lines and a text of " errors were found." the label
            // reads "3 errors were found.".
            errCntMessage.Text = messages.ErrCntMessage;
            resultGrid.Columns[0].HeaderCell.Value = messages.LineTitle;
            resultGrid.Columns[1].HeaderCell.Value = messages.ErrorTitle;
            resultGrid.Columns[2].HeaderCell.Value = messages.DataTitle;
            closeButton.Text = messages.CloseButton;
        }

        /// <summary>
        /// エラー情報の表示
        /// </summary>
        private void errorInformation_Display()
        {
            string str = string.Empty;
            int errCnt = 0;

            // A missing error.txt shows only the unexpected-error dialog and leaves the count text
            // unchanged, with an empty grid.
            if (File.Exists(Directory.GetCurrentDirectory() + @"/error.txt"))
            {
                try
                {
                    // The error log is decoded as Shift_JIS, the same encoding saveResult uses
                    // when it writes.
                    using (StreamReader sr = new StreamReader(
                            Directory.GetCurrentDirectory() + @"/error.txt",
                            Encoding.GetEncoding(SHIFT_JIS)))
                    {
                        while ((str = sr.ReadLine()) != null)
                        {
                            // Every non-empty line is counted, even one that lineData_Parse skips
                            // because it does not start with '['; so the count can be larger than
                            // the number of grid rows.
                            if (str.Length != 0)
                            {
                                errCnt++;

                                // 1行1行解析
                                lineData_Parse(str);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Reading stops at the first exception, including one thrown while parsing a
                    // line. Rows and the count gathered so far are kept, and the count is still
                    // written into the label.
                    UnexpectedMessage();
                }

                // エラー件数
                errCntMessage.Text = errCnt + errCntMessage.Text;
            }
            else
            {
                UnexpectedMessage();
            }
        }

        /// <summary>
        /// 1行文字列の解析
        /// </summary>
        /// <param name="lineData">1行文字列</param>
        private void lineData_Parse(string lineData)
        {
            // [1行を確認する箇所]:[エラー情報]
            if (lineData.Substring(0, 1).Equals("["))
            {
                // Takes the text between the first '[' and the first ']'; for "[12]param
                // error:a=b" this gives errLine "12", error "param error" and data "a=b". A line
                // without ']' or ':' throws, which ends reading in the caller.
                string errLine = lineData.Substring(
                        lineData.IndexOf('[') + 1, lineData.IndexOf(']') - (lineData.IndexOf('[') + 1));

                string error = lineData.Substring(
                        lineData.IndexOf(']') + 1, lineData.IndexOf(':') - (lineData.IndexOf(']') + 1));

                string	data = lineData.Substring(
                        lineData.IndexOf(':') + 1, lineData.Length - (lineData.IndexOf(':') + 1));

                if (data.IndexOf('[') >= 0 && data.IndexOf(']') >= 0 && data.IndexOf(':') >= 0)
                {
                    string datatmp
                            = data.Substring(data.IndexOf('[') + 1, data.IndexOf(']') - (data.IndexOf('[') + 1));

                    if (datatmp.Equals(errLine))
                    {
                        data = data.Substring(0, data.IndexOf('['));
                    }
                }

                // Known error kinds are replaced by localized text; any other kind is shown as it
                // was read.
                error = change_errorMessage(error);

                // エラー情報表の行情報を追加
                string[] resultStrArr = { errLine, error, data };

                // Cells are added in the order of the designer's columns: line, error, data.
                this.resultGrid.Rows.Add(resultStrArr);
            }
        }

        /// <summary>
        /// 発生したエラー種別をエラー情報用文字列に置き換える
        /// </summary>
        /// <param name="paraMsg"></param>
        /// <returns></returns>
        private string change_errorMessage(string paraMsg)
        {
            // Matching is exact and case-sensitive against the log strings defined above, and any
            // match reads from messages, so messages must not be null.
            switch (paraMsg)
            {
                case LOG_MULTILINE_ERROR:
                    return messages.MultiError;

                case LOG_PARAMETER_ERROR:
                    return messages.ParamError;

                case LOG_PARAMETER_VALUE_ERROR:
                    return messages.ValueError;

                case LOG_FILESIZE_ERROR:
                    return messages.TooLarge;

                case LOG_FORMAT_ERROR:
                    return messages.FormatError;

                case LOG_OLD_FILE_NOT_EXIST:
                    return messages.NotExists;

                default:
                    return paraMsg;

            }
        }

        /// <summary>
        /// 予期しないエラーダイアログを表示する
        /// </summary>
        private void UnexpectedMessage()
        {
            // When messages is null, fixed English text is shown instead, so an error can still be
            // reported without the message file.
            if (messages == null)
            {
                MessageBox.Show(@"Unexpected error occurred.", @"System error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(messages.Unexpected, messages.SystemError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// ファイルへの結果保存
        /// </summary>
        private void saveResult(string savefile)
        {
            try
            {
                // The existing file is deleted first, so the writer, opened in append mode, always
                // starts on an empty file; any overwrite has already been confirmed in the save
                // dialog.
                if (File.Exists(savefile))
                {
                    // すでにファイルが存在するなら削除する
                    File.Delete(savefile);            
                }

                // 新しくファイルを作成する
                // Shift-JISで書き込む。
                using (StreamWriter sw = new StreamWriter(
                        savefile, true, Encoding.GetEncoding(SHIFT_JIS)))
                {
                    // Each grid row becomes one line of the form "line<TAB>error<TAB>data", in
                    // display order.
                    for (int i = 0; i < resultGrid.RowCount; i++)
                    {
                        object errLine = resultGrid[0, i].Value;
                        object error = resultGrid[1, i].Value;
                        object data = resultGrid[2, i].Value;

                        sw.WriteLine(errLine.ToString() + "\t" +
                                error.ToString() + "\t" + data.ToString());
                    }

                    sw.Close();
                }
            }
            catch (Exception)
            {
                UnexpectedMessage();
            }
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        private void Process_Close()
        {
            // Only runs while saveFlg is set; it is cleared below whether or not the user saves,
            // so the dialog is offered at most once per form.
            if (saveFlg)
            {
                // 保存ダイアログ オープン
                SaveFileDialog sfd = new SaveFileDialog();

                // このように設定すると、[ファイルの種類]に表示される選択肢を
                // 「TSVファイル」と「すべてのファイル」の２つにできる
                //[ファイルの種類]ボックスの最初の項目（初期値）を「*.tsv」にする
                sfd.FileName = INIT_FILE;
                sfd.InitialDirectory = INIT_PATH;
                sfd.FilterIndex = 0;
                sfd.RestoreDirectory = true;
                // 既に存在するファイル名を指定したとき警告する
                sfd.OverwritePrompt = true;
                // 存在しないパスが指定されたとき警告を表示する
              	sfd.CheckPathExists = true;

                // Without messages the English filter and title are used; otherwise the filter
                // string from messages must follow the same "description|pattern" pairs format, or
                // the dialog throws.
                if (messages == null)
                {
                    sfd.Filter = "TSV Files(*.tsv)|*.tsv|All Files(*.*)|*.*";
                    sfd.Title = "Select the file to be saved";
                }
                else
                {
                    sfd.Filter = messages.SaveFilter;
                    sfd.Title = messages.SaveTitle;
                }

                // 保存ファイル選択
                if (DialogResult.OK == sfd.ShowDialog())
                {
                    // Only an OK result saves; cancelling still clears the flag, so the user is
                    // not asked again when the form closes.
                    saveResult(sfd.FileName);
                }

                sfd.Dispose();

                saveFlg = false;
            }
        }
   }
}
