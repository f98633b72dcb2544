/*
 * Drives a window that checks configuration files through a native tool DLL chosen per model. On
 * load it deserializes the message and model-list XML files, relabels the controls from the
 * messages and fills the model combo from a DataTable built from that list. Picking a model shows
 * a firmware version read from its header file and warns when its DLL is missing, while choosing
 * or typing a path to an existing file enables the check button. A check imports every .cfg file
 * under the standard, product and master folders, then the selected file, each through a full
 * load, initialize, open, import, close and free cycle on the DLL, and shows a result dialog
 * whenever error.txt appears in the current directory. The workingFlg field blocks closing during
 * a check, and delErrFile removes error.txt between files and the two database files at the start
 * and end of a run.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using LibConfigCS.xml;

namespace LibConfigCS
{
    public partial class configForm : Form
    {
        #region 定数
        /// <summary>
        /// メッセージXMLファイルのパス
        /// </summary>
        private const string MESSAGE_XML_FILE = "settings/messages.xml";
        /// <summary>
        /// 機種リストXMLファイルのパス
        /// </summary>
        private const string CONFIG_LIST_XML_FILE = "settings/configurationList.xml";
        /// <summary>
        /// 機種リスト(機種ID)
        /// </summary>
        private const string ID = "ID";
        /// <summary>
        /// 機種リスト(機種名)
        /// </summary>
        private const string NAME = "NAME";
        /// <summary>
        /// 機種リスト(ヘッダーファイルパス)
        /// </summary>
        private const string VER = "VER";
        /// <summary>
        /// 機種リスト(DLLファイルパス)
        /// </summary>
        private const string DLL = "DLL";
        /// <summary>
        /// ファームウェアバージョン取り出し用
        /// </summary>
        private const string DEFINE = "#define";
        /// <summary>
        /// ファームウェアバージョン取り出し用
        /// </summary>
        private const string FW_VER = "CFG_GLOBAL_PSN_FW_VERSION";
        /// <summary>
        /// ファームウェアバージョン取り出し用
        /// </summary>
        private const string DBL_QUOTATION = "\"";
        /// <summary>
        /// 構成情報チェックツールDLL関数(初期化)
        /// </summary>
        private const string INITIALIZE = "cfg_initialize";
        /// <summary>
        /// 構成情報チェックツールDLL関数(オープン)
        /// </summary>
        private const string OPEN = "cfg_open";
        /// <summary>
        /// 構成情報チェックツールDLL関数(インポート)
        /// </summary>
        private const string IMPORT = "cfg_import_file";
        /// <summary>
        /// 構成情報チェックツールDLL関数(クローズ)
        /// </summary>
        private const string CLOSE = "cfg_close";
        /// <summary>
        /// インポート関数：ファイル数
        /// </summary>
        private const int ONE_FILE = 1;
        /// <summary>
        /// インポート関数：有効
        /// </summary>
        private const int CFG_TRUE = 1;
        /// <summary>
        /// インポート関数：無効
        /// </summary>
        private const int CFG_FALSE = 0;
        /// <summary>
        /// 構成情報ファイル種別(STANDARD)
        /// </summary>
        private const int CFG_FILE_STANDARD = 0;
        /// <summary>
        /// 構成情報ファイル種別(PRODUCT)
        /// </summary>
        private const int CFG_FILE_PRODUCT = 1;
        /// <summary>
        /// 構成情報ファイル種別(MASTER)
        /// </summary>
        private const int CFG_FILE_MASTER = 2;
        /// <summary>
        /// 構成情報ファイル種別(PREPRO)
        /// </summary>
        private const int CFG_FILE_PREPRO = 3;
        /// <summary>
        /// ファイルオープンダイアログ初期値
        /// </summary>
        private const string INIT_PATH = "C:\\";
        /// <summary>
        /// ヘルプアクセスキー
        /// </summary>
        private const string HELP_ACCESS_KEY = "(&H)";
        /// <summary>
        /// 構成情報データベースファイルパス(一時領域)
        /// </summary>
        private const string DATABASE_TMP = "./config/config-tmp.db";
        /// <summary>
        /// 構成情報データベースファイルパス
        /// </summary>
        private const string DATABASE_CFG = "./config/config.db";
        /// <summary>
        /// 個別インポート用ディレクトリ
        /// </summary>
        private const string STANDARD_DIRECTORY = "./config/standard/";
        /// <summary>
        /// 個別インポート用ディレクトリ
        /// </summary>
        private const string PRODUCT_DIRECTORY = "./config/product/";
        /// <summary>
        /// 個別インポート用ディレクトリ
        /// </summary>
        private const string MASTER_DIRECTORY = "./config/master/";
        #endregion
        /// <summary>
        /// メッセージクラス
        /// </summary>
        private Messages messages = null;
        /// <summary>
        /// 機種リストクラス
        /// </summary>
        private Confirurations confirurations = null;
        /// <summary>
        /// 機種一覧テーブルクラス
        /// </summary>
        private DataTable configTable = null;
        /// <summary>
        /// DLLエントリポイント取得用
        /// </summary>
        private IntPtr handler = IntPtr.Zero;
        /// <summary>
        /// 構成情報ツールDLLデータバッファのポインタ
        /// </summary>
        private IntPtr cfg = IntPtr.Zero;
        /// <summary>
        /// チェックボタン抑制フラグ
        /// </summary>
        private bool workingFlg = false;

        /// <summary>
        /// インポート関数：データ渡し用構造体
        /// </summary>
        public struct fileData
        {
            /// <summary>
            /// 1 : ファイル種別
            /// </summary>
            [MarshalAs(UnmanagedType.I4)]
            public int type;

            /// <summary>
            /// 2-1 : ファイルパス
            /// </summary>
            public string cfgFilePath;
            /// <summary>
            /// 2-2 : エラー情報ファイルパス
            /// </summary>
            public string errFilePath;
        }

        #region DLL関数操作
        /// <summary>
        /// Dll読み込み
        /// </summary>
        /// <param name="lpFileName">読み込むdllディレクトリ</param>
        /// <returns></returns>
        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern IntPtr LoadLibrary(string lpFileName);
        /// <summary>
        /// Dllからアンマネージド呼び出し
        /// </summary>
        /// <param name="hModule">Dllへのポインタ</param>
        /// <param name="lpProcName">関数名</param>
        /// <returns></returns>
        [DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);
        /// <summary>
        /// Dll開放
        /// </summary>
        /// <param name="hModule">Dllへのポインタ</param>
        /// <returns></returns>
        [DllImport("kernel32", SetLastError = true)]
        internal static extern bool FreeLibrary(IntPtr hModule);
        /// <summary>
        /// 構成情報ツールDLL関数(初期化)
        /// </summary>
        /// <returns></returns>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int cfg_initialize();
        /// <summary>
        /// 構成情報ツールDLL関数(オープン)
        /// </summary>
        /// <returns> 成功:0以上、失敗:0</returns>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr cfg_open();
        /// <summary>
        /// 構成情報ツールDLL関数(インポート)
        /// </summary>
        /// <param name="cfg">構成情報バッファへのポインタ</param>
        /// <param name="files">インポートファイルバッファへのポインタ</param>
        /// <param name="count">バッファ個数</param>
        /// <param name="read_only">読み取り専用指定</param>
        /// <param name="chg_notify">更新通知指定</param>
        /// <param name="need_reboot">リブート要求</param>
        /// <returns>成功 0、失敗以外</returns>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int cfg_import_file(
            IntPtr cfg,
            ref fileData files,
            int count,
            int read_only,
            int chg_notify,
            ref int need_reboot
            );
        /// <summary>
        /// 構成情報ツールDLL関数(クローズ)
        /// </summary>
        /// <param name="cfg">構成情報バッファのポインタ</param>
        /// <returns>成功 0、失敗以外</returns>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int cfg_close(IntPtr cfg);
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public configForm()
        {
            // Only the designer layout is built here; labels and the model list are filled later
            // by configForm_Load.
            InitializeComponent();
        }
        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void configForm_Load(object sender, EventArgs e)
        {
            // メッセージXMLのデシリアライズ
            if (File.Exists(MESSAGE_XML_FILE))
            {
                // メッセージXMLファイルストリーム作成
                FileStream fs = new FileStream(MESSAGE_XML_FILE, FileMode.Open);
                // メッセージXMLシリアライザー作成
                XmlSerializer messagexml = new XmlSerializer(typeof(Messages));
                // メッセージXMLクラスに展開
                messages = messagexml.Deserialize(fs) as Messages;
                // フォーム情報初期化
                initialize_form();
            }
            else
            {
                // Without the messages file, messages stays null, so initialize_form is skipped
                // and every later message uses the fixed English text of the null branches.
                MessageBox.Show("There is no file of Messages.It is in an abnormal state.", "System error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // 機種リストXMLのデシリアライズ
            if (File.Exists(CONFIG_LIST_XML_FILE))
            {
                // 機種リストXMLファイルストリーム作成
                FileStream fs = new FileStream(CONFIG_LIST_XML_FILE, FileMode.Open);
                // 機種リストXMLシリアライザー作成
                XmlSerializer configurationList = new XmlSerializer(typeof(Confirurations));
                // 機種リストXMLクラスに展開
                confirurations = configurationList.Deserialize(fs) as Confirurations;
                // 機種リスト初期化
                initialize_list();
            }
            else
            {
                // The model list is missing; which text is shown depends on whether the messages
                // file loaded above.
                if (messages == null)
                {
                    MessageBox.Show("There is no file of configurationList.It is in an abnormal state.", "System error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(messages.ConfigNotExist, messages.SystemError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// モデル選択時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void modelCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected; the cast of SelectedItem to
            // DataRowView below relies on the combo being bound to configTable by initialize_list.
            if (modelCombo.SelectedIndex >= 0)
            {
                // 選択されたモデルの構成バージョンファイルパスを取得
                DataRow row = (modelCombo.SelectedItem as DataRowView).Row;
                // The VER column holds a header file path, not a version string; DisplayFirmVer
                // reads the version out of that file.
                string headerFile = row[VER].ToString();
                // 構成バージョンを表示エリアに表示
                DisplayFirmVer(headerFile);
                // 選択されたモデルの構成チェックtoolのDLLファイルパスを取得
                string dllFile = row[DLL].ToString();
                // dllファイル存在チェック
                if (!File.Exists(dllFile))
                {
                    // Only warns here; checkButton_Click repeats this test before it loads the
                    // DLL.
                    if (messages == null)
                    {
                        MessageBox.Show("There is no DLL file.It is in an abnormal state.", "System error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(messages.DllNotFound, messages.SystemError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// ファイルオープンボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fileButton_Click(object sender, EventArgs e)
        {
            // ファイルダイアログ初期化
            OpenFileDialog ofd = new OpenFileDialog();
            // 展開前のファイル名は初期化
            ofd.FileName = string.Empty;
            // 初期ディレクトリ
            ofd.InitialDirectory = INIT_PATH;
            // フィルタ初期選択
            ofd.FilterIndex = 0;
            // 最後に選択ディレクトリを覚えておく
            ofd.RestoreDirectory = true;
            // 存在しないファイルパスの場合は警告表示
            ofd.CheckFileExists = true;
            // 存在しないパスの場合は警告表示
            ofd.CheckPathExists = true;
            // Dialog title and filter come from the messages file when it loaded; otherwise the
            // English filter offers .cfg files first, then all files.
            if (messages == null)
            {
                // 文字言語が指定されていない場合は英語設定
                ofd.Filter = "CFG Files(*.cfg)|*.cfg|All Files(*.*)|*.*";
                ofd.Title = "Select the file to be checked";
            }
            else
            {
                // メッセージ言語設定に従ったフィルタ
                ofd.Filter = messages.FileFilter;
                ofd.Title = messages.DialogTitle;
            }
            // ファイルダイアログオープン
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // 構成ファイルパスを表示
                configText.Text = ofd.FileName;
                // チェックボタン活性化
                checkButton.Enabled = true;
            }
            // The dialog is created per click and disposed whether the user chose a file or
            // cancelled.
            ofd.Dispose();
        }
        /// <summary>
        /// 構成ファイルパスの表示値状態変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void configText_TextChanged(object sender, EventArgs e)
        {
            // Keeps the check button in step with the path text: it is enabled only when the text
            // names an existing file, so a path edited by hand to a missing file disables it
            // again, and setting the text from the file dialog passes through here as well.
            if (string.IsNullOrWhiteSpace(configText.Text))
            {
                checkButton.Enabled = false;
            }
            else
            {
                if (File.Exists(configText.Text))
                {
                    checkButton.Enabled = true;
                }
                else
                {
                    checkButton.Enabled = false;
                }
            }
        }
        /// <summary>
        /// アプリケーション終了時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void configForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While a check is running the close is cancelled; otherwise error.txt and both
            // database files are removed before the form closes.
            if (workingFlg == true)
            {
                e.Cancel = true;
            }
            else
            {
                delErrFile(true);
            }
        }
        /// <summary>
        /// チェックボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkButton_Click(object sender, EventArgs e)
        {
            // チェック対象ファイルパス
            string cfgFilePath = string.Empty;
            // エラー情報ファイル削除
            delErrFile(true);
            // The earlier delErrFile(true) clears error.txt and both database files so a run
            // starts without leftovers. Everything below needs a selected model row; without one
            // the else branch only reports an unexpected error.
            if (modelCombo.SelectedIndex >= 0)
            {
                // 処理中は抑制する
                workingFlg = true;
                // 選択されたモデルの構成チェックtoolのDLLファイルパスを取得
                DataRow row = (modelCombo.SelectedItem as DataRowView).Row;
                string dllFile = row[DLL].ToString();
                // dllファイル存在チェック
                if (!File.Exists(dllFile))
                {
                    if (messages == null)
                    {
                        MessageBox.Show("There is no DLL file.It is in an abnormal state.", "System error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(messages.DllNotFound, messages.SystemError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Every early return resets workingFlg so the form can be closed again.
                    workingFlg = false;
                    return;
                }
                // standardのconfigファイルフォルダが存在する場合
                if (Directory.Exists(STANDARD_DIRECTORY))
                {
                    // standardのconfigファイルを取得
                    string[] configFile = Directory.GetFiles(STANDARD_DIRECTORY, "*.cfg", SearchOption.AllDirectories);
                    // configファイル数分の処理
                    foreach (string tmpfile in configFile)
                    {
                        // 処理対象configファイルパス
                        cfgFilePath = tmpfile;
                        // チェック部分の処理
                        if (CheckConfiguration(cfgFilePath, dllFile, CFG_FILE_STANDARD) == false)
                        {
                            // A failed DLL step ends the whole run, after CheckConfiguration has
                            // shown its message; the remaining folders and the selected file are
                            // not checked. On success, CheckError with false shows a dialog only
                            // if error.txt exists, and delErrFile(false) deletes just error.txt,
                            // leaving the database files in place until the run ends.
                            workingFlg = false;
                            return;
                        }
                        // チェック後の処理
                        CheckError(cfgFilePath, false);
                        // エラー情報ファイル削除
                        delErrFile(false);
                    }
                }
                // productのconfigファイルフォルダが存在する場合
                if (Directory.Exists(PRODUCT_DIRECTORY))
                {
                    // productのconfigファイルを取得
                    string[] configFile = Directory.GetFiles(PRODUCT_DIRECTORY, "*.cfg", SearchOption.AllDirectories);
                    // configファイル数分の処理
                    foreach (string tmpfile in configFile)
                    {
                        // 処理対象configファイルパス
                        cfgFilePath = tmpfile;
                        // チェック部分の処理
                        if (CheckConfiguration(cfgFilePath, dllFile, CFG_FILE_PRODUCT) == false)
                        {
                            // Product files are reached only after all standard files succeed; the
                            // order is standard, product, master, then the selected file, each
                            // passed with its own type code from 0 to 3.
                            workingFlg = false;
                            return;
                        }
                        // チェック後の処理
                        CheckError(cfgFilePath, false);
                        // エラー情報ファイル削除
                        delErrFile(false);
                    }
                }
                // masterのconfigファイルフォルダが存在する場合
                if (Directory.Exists(MASTER_DIRECTORY))
                {
                    // masterのconfigファイルを取得
                    string[] configFile = Directory.GetFiles(MASTER_DIRECTORY, "*.cfg", SearchOption.AllDirectories);
                    // configファイル数分の処理
                    foreach (string tmpfile in configFile)
                    {
                        // 処理対象configファイルパス
                        cfgFilePath = tmpfile;
                        // チェック部分の処理
                        if (CheckConfiguration(cfgFilePath, dllFile, CFG_FILE_MASTER) == false)
                        {
                            // GetFiles with AllDirectories also picks up .cfg files in subfolders,
                            // and an empty or missing folder simply skips its loop. After the
                            // three folders the selected file is imported as the last type,
                            // CheckError with true also reports success, and delErrFile(true)
                            // clears error.txt and both database files whether or not that import
                            // succeeded.
                            workingFlg = false;
                            return;
                        }
                        // チェック後の処理
                        CheckError(cfgFilePath, false);
                        // エラー情報ファイル削除
                        delErrFile(false);
                    }
                }
                // 構成ファイル選択値
                cfgFilePath = configText.Text;
                // チェック部分の処理
                if (CheckConfiguration(cfgFilePath, dllFile, CFG_FILE_PREPRO) == true)
                {
                    // チェック後の処理
                    CheckError(cfgFilePath, true);
                }
                // エラー情報ファイル削除
                delErrFile(true);
                // 処理終了
                workingFlg = false;
            }
            else
            {
                // Reached when no model is selected, for example when the model list failed to
                // load and the combo has no rows.
                UnexpectedMessage();
            }
        }
        /// <summary>
        /// バージョン情報押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void versionInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog gets the same messages object, which is null when the messages file was
            // missing.
            versionInfo dispForm = new versionInfo(messages);
            dispForm.ShowDialog(this);
            dispForm.Dispose();
        }
        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void initialize_form()
        {
            // The as cast in configForm_Load can leave messages null; then the designer's English
            // labels are kept and the check button keeps its designer default of enabled.
            if (messages == null)
            {
                MessageBox.Show("The file of Messages is empty.It is in an abnormal state.", "System error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // タイトル
            this.Text = messages.FormTitle;
            // 端末情報グループ
            terminalGroup.Text = messages.TerminalGroup;
            // 機種タイトル
            modelTitle.Text = messages.ModelTitle;
            // FWバージョンタイトル
            firmwareTitle.Text = messages.FirmwareTitle;
            // FWバージョン
            firmwareDetail.Text = string.Empty;
            // 構成ファイルグループ
            configGroup.Text = messages.ConfigGroup;
            // ファイル選択タイトル
            configTitle.Text = messages.ConfigTitle;
            // ファイル選択パス
            configText.Text = string.Empty;
            // ファイル選択ボタン
            fileButton.Text = messages.FileButton;
            // チェックボタン
            checkButton.Text = messages.CheckButton;
            // チェック結果保存
            saveCheck.Text = messages.SaveCheck;
            // チェックボタン抑制
            checkButton.Enabled = false;
            // ヘルプ
            helpToolStripMenuItem.Text = messages.Help + HELP_ACCESS_KEY;
            // バージョン情報
            versionInformationToolStripMenuItem.Text = messages.VersionInfo;
        }
        /// <summary>
        /// モデル一覧表示
        /// </summary>
        private void initialize_list()
        {
            // The as cast can leave confirurations null; with no table bound the combo stays empty
            // and checkButton_Click reports an unexpected error.
            if (confirurations == null)
            {
                if (messages == null)
                {
                    MessageBox.Show("The file of configurationList is empty.It is in an abnormal state.", "System error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(messages.ConfigIsEmpty, messages.SystemError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            // テーブルにモデル情報を展開
            configTable = new DataTable();
            // 項目定義
            configTable.Columns.Add(ID, typeof(string));
            // Column names reuse the constants so the event handlers read the same cells by name
            // from the bound row.
            configTable.Columns.Add(NAME, typeof(string));
            configTable.Columns.Add(VER, typeof(string));
            configTable.Columns.Add(DLL, typeof(string));
            // 行定義
            foreach (Confiruration tmpconfig in confirurations.Confiruration)
            {
                // 1行追加
                DataRow newr = configTable.NewRow();
                // モデル情報
                newr[ID] = tmpconfig.ID;
                // One row per list entry in file order; duplicate entries are kept as separate
                // rows.
                newr[NAME] = tmpconfig.ModelName;
                newr[VER] = tmpconfig.Version;
                newr[DLL] = tmpconfig.DllFile;
                configTable.Rows.Add(newr);
            }
            // コミット
            configTable.AcceptChanges();
            // コンボテーブルにデータ展開
            modelCombo.DataSource = configTable;
            // IDを非表示
            modelCombo.DisplayMember = NAME;
            // NAME is shown in the list and ID is the value member, but the handlers read the
            // whole row through SelectedItem rather than SelectedValue.
            modelCombo.ValueMember = ID;
        }
        /// <summary>
        /// 構成ファイルのチェック処理
        /// </summary>
        /// <param name="cfgFile">構成ファイル</param>
        /// <param name="dllFile">構成情報ツールDLL</param>
        /// <param name="type">構成ファイルの種別</param>
        /// <returns>成功 true、失敗 false</returns>
        private bool CheckConfiguration(string cfgFile, string dllFile, int type)
        {
            // Runs one file through the DLL in a fixed sequence: load, cfg_initialize, cfg_open,
            // cfg_import_file, cfg_close, free. Each failing step shows the unexpected-error
            // message, releases what was acquired so far and returns false, so the caller has
            // nothing to clean up. The library is loaded and freed for every file, and its handle
            // and data pointer are kept in the handler and cfg fields.
            IntPtr addr;
            int ret = -1;
            int need_reboot = 0;

            // DLLのハンドルを取得
            handler = LoadLibrary(dllFile);
            // LoadLibrary returns a null handle on failure, such as a missing DLL or one whose
            // dependencies cannot be loaded.
            if (handler == IntPtr.Zero)
            {
                UnexpectedMessage();
                return false;
            }
            // 初期化関数のエントリポイントを取得
            addr = GetProcAddress(handler, INITIALIZE);
            if (addr == IntPtr.Zero)
            {
                // The library is freed on this and every later failure path before the message is
                // shown.
                FreeLibrary(handler);
                UnexpectedMessage();
                return false;
            }
            // 初期化関数の呼び出し
            cfg_initialize pcfg_initialize = (cfg_initialize)Marshal.GetDelegateForFunctionPointer(addr, typeof(cfg_initialize));
            // cfg_initialize reports success as 0; any other value aborts before open.
            ret = pcfg_initialize();
            if (ret != 0)
            {
                FreeLibrary(handler);
                UnexpectedMessage();
                return false;
            }
            // cfg is reset so a failed open is not mistaken for the pointer left from a previous
            // file.
            cfg = IntPtr.Zero;
            addr = IntPtr.Zero;
            // オープンのエントリポイントを取得
            addr = GetProcAddress(handler, OPEN);
            if (addr == IntPtr.Zero)
            {
                FreeLibrary(handler);
                UnexpectedMessage();
                return false;
            }
            // オープン関数の呼び出し
            cfg_open pcfg_open = (cfg_open)Marshal.GetDelegateForFunctionPointer(addr, typeof(cfg_open));
            cfg = pcfg_open();
            // A zero pointer from cfg_open means nothing was opened, so only the library is freed.
            if (cfg == IntPtr.Zero || handler == IntPtr.Zero)
            {
                FreeLibrary(handler);
                UnexpectedMessage();
                return false;
            }
            ret = -1;
            addr = IntPtr.Zero;
            // インポートファイル情報の作成
            fileData impfile = new fileData();
            // ファイル種別設定
            impfile.type = type;
            // ビルドフォルダからの構成ファイルパス
            impfile.cfgFilePath = cfgFile;
            // カレントディレクトリにチェック結果ファイルの出力
            impfile.errFilePath = Directory.GetCurrentDirectory() + "/error.txt";
            // 構成ファイルをDLLで処理
            addr = GetProcAddress(handler, IMPORT);
            // From here on failures must also close cfg through FinalizeConfiguration, and it runs
            // before FreeLibrary because it looks up cfg_close in the still-loaded module.
            // errFilePath points at the same current-directory error.txt that CheckError and
            // delErrFile test.
            if (addr == IntPtr.Zero)
            {
                FinalizeConfiguration(handler, cfg);
                FreeLibrary(handler);
                UnexpectedMessage();
                return false;
            }
            // 構成ファイルチェック部の呼び出し
            cfg_import_file pcfg_import_file = (cfg_import_file)Marshal.GetDelegateForFunctionPointer(addr, typeof(cfg_import_file));
            // Imports one fileData entry (count 1) with read_only 1 and chg_notify 0; need_reboot
            // is passed by reference but its result is not read afterwards.
            ret = pcfg_import_file(cfg, ref impfile, ONE_FILE, CFG_TRUE, CFG_FALSE, ref need_reboot);
            // Only a 0 return lets the caller go on to CheckError, which looks for error.txt; any
            // other value ends the whole run.
            if (ret != 0)
            {
                FinalizeConfiguration(handler, cfg);
                FreeLibrary(handler);
                UnexpectedMessage();
                return false;
            }
            //  DLL資源を解放
            FinalizeConfiguration(handler, cfg);
            // The module is freed after each file, so the next file loads it again from scratch.
            FreeLibrary(handler);
            // 成功
            return true;
        }
        /// <summary>
        /// 構成ファイルのチェック終了処理
        /// </summary>
        /// <param name="handler">dllポインタ</param>
        /// <param name="cfg">構成データへのポインタ</param>
        private void FinalizeConfiguration(IntPtr handler, IntPtr cfg)
        {
            // Looks up cfg_close in the still-loaded module and passes it the cfg pointer;
            // failures only show the message, since the caller frees the library either way and
            // gets no result.
            IntPtr addr = IntPtr.Zero;
            int ret = -1;
            addr = GetProcAddress(handler, CLOSE);
            if (addr == IntPtr.Zero)
            {
                UnexpectedMessage();
                return;
            }
            cfg_close pcfg_close = (cfg_close)Marshal.GetDelegateForFunctionPointer(addr, typeof(cfg_close));
            ret = pcfg_close(cfg);
            if (ret != 0)
            {
                UnexpectedMessage();
                return;
            }
        }
        /// <summary>
        /// 処理成功チェック（エラー個所がないか）処理
        /// </summary>
        /// <param name="file">チェック対象ファイル</param>
        /// <param name="final_flg">終端かどうか</param>
        private void CheckError(string file, bool final_flg)
        {
            // An error.txt present after a 0 import return is shown in the checkResult dialog,
            // which also gets the checked file path and the save checkbox state.
            if (File.Exists(Directory.GetCurrentDirectory() + "/error.txt"))
            {
                checkResult dispForm = new checkResult(
                    messages, 
                    saveCheck.Checked, 
                    file);
                dispForm.ShowDialog(this);
                dispForm.Dispose();
            }
            else
            {
                // With no error file, success is announced only for the final selected file;
                // folder files that pass stay silent.
                if (final_flg == true)
                {
                    if (messages == null)
                    {
                        MessageBox.Show("All parameters are sucessful.", string.Empty, MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show(messages.Success, string.Empty, MessageBoxButtons.OK);
                    }
                }
            }
        }
        /// <summary>
        /// 一時ファイル削除
        /// </summary>
        /// <param name="finalFlg">終端処理フラグ</param>
        private void delErrFile(bool finalFlg)
        {
            // エラー情報ファイル削除
            if (File.Exists(Directory.GetCurrentDirectory() + "/error.txt"))
            {
                // error.txt is removed on every call, both between folder files and at the start
                // and end of a run.
                File.Delete(Directory.GetCurrentDirectory() + "/error.txt");
            }
            // データベースファイル削除
            if (File.Exists(DATABASE_TMP))
            {
                // The two database files are kept between folder files, where finalFlg is false,
                // and removed only at the start and end of a run and on closing.
                if (finalFlg == true)
                {
                    File.Delete(DATABASE_TMP);
                }
            }
            // データベースファイル削除
            if (File.Exists(DATABASE_CFG))
            {
                if (finalFlg == true)
                {
                    File.Delete(DATABASE_CFG);
                }
            }
        }
        /// <summary>
        /// 例外検知
        /// </summary>
        private void UnexpectedMessage()
        {
            // Shared by every DLL failure path; the same generic text is shown whichever step
            // failed.
            if (messages == null)
            {
                MessageBox.Show("Unexpected error occurred.", "System error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(messages.Unexpected, messages.SystemError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// ヘッダーファイルからFWバージョンを表示処理
        /// </summary>
        /// <param name="headerFile">ヘッダーファイルパス</param>
        private void DisplayFirmVer(string headerFile)
        {
            // Cleared first so a missing header or one without the definition leaves the label
            // blank instead of showing the previous model's version.
            firmwareDetail.Text = string.Empty;
            if (File.Exists(headerFile))
            {
                // Encoding.Default reads the header in the system ANSI code page on .NET
                // Framework.
                StreamReader sr = new StreamReader(headerFile, Encoding.Default);
                while (sr.Peek() >= 0)
                {
                    string str = sr.ReadLine();
                    // define文？
                    if (str.IndexOf(DEFINE) >= 0)
                    {
                        // ファームウェアバージョンの定義か？
                        if (str.IndexOf(FW_VER) >= 0)
                        {
                            // '"'を含むか？
                            if (str.IndexOf(DBL_QUOTATION) >= 0)
                            {
                                // 最初の '"'から後を抽出
                                str = str.Substring(str.IndexOf(DBL_QUOTATION) + 1);
                                // Both earlier tests are plain substring matches, so any line
                                // containing #define and the macro name qualifies. The text
                                // between its first two double quotes is shown; for a line
                                // defining the macro as "1.2.3" the label reads 1.2.3. A line with
                                // only one quote is skipped and the search continues.
                                if (str.IndexOf(DBL_QUOTATION) >= 0)
                                {
                                    // 最初の'"'から後を除去
                                    str = str.Substring(0, str.IndexOf(DBL_QUOTATION));
                                    // 表示エリアに反映
                                    firmwareDetail.Text = str;
                                    // Stops at the first match; later definitions in the file are
                                    // ignored.
                                    break;
                                }
                            }
                        }
                    }
                }
                sr.Close();
            }
        }
    }
}
