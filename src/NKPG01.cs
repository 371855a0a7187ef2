/*
 * Lets the user pick .xcp report files or .lzh/.zip archives that hold them, gathers every .xcp
 * into a 介護印刷情報 folder beside the running executable, shows that folder as a tree and sends a
 * selected file to ReportPrintXcp for preview. The Load handler does all of the gathering: it
 * stops a second running instance, asks for files, rebuilds the work folder, copies plain .xcp
 * files into it, and unpacks each archive into a temporary folder whose .xcp files are copied into
 * a subfolder named after the archive. SetTreeView adds a root node whose text equals the work
 * folder name, so a node's FullPath joined to the executable directory is a real disk path.
 * BeforeExpand fills nodes from disk this way, and Printing turns the selected node back into a
 * file path the same way. Every exit path goes through AppExit, which deletes the work folder
 * before ending the process.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;                                //（追）辞書情報フルパス取得で使用
using System.Reflection;                        //（追）辞書情報フルパス取得で使用
using System.Diagnostics;

namespace NKP01
{
    public partial class NKPG01 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Receives the error code written by ReportPrintXcp through its out parameter; Printing
        /// reads it right after the call, and any value other than 0 is reported with the text in
        /// StrErrMsg.
        /// </summary>
        public int intErrCode = 0;
        public int intRturn;

        public NKPG01()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlhaの展開処理を実行する
        /// </summary>
        /// <param name="hwnd">ウィンドウハンドル</param>
        /// <param name="szCmdLine">コマンドライン（コマンド、アーカイブ名、出力先、対象ファイル名）</param>
        /// <param name="SzOutput">実行結果の出力先</param>
        /// <param name="dwSize">出力先のサイズ</param>
        [DllImport("UNLHA32", CharSet = CharSet.Ansi)]
        public static extern int Unlha(System.IntPtr hwnd, string szCmdLine, StringBuilder SzOutput, int dwSize);     //解凍プログラム

        /// <summary>
        /// Native preview or print entry point. It takes the full .xcp path, the mode and printer
        /// name fields below, and returns its error code and message through intErrCode and
        /// StrErrMsg.
        /// </summary>
        [DllImport("ReportPrinter.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ReportPrintXcp")]
        public static extern int ReportPrintXcp(string strXcpFile, int intPrintMode, string strPrintName, out int intErrCode, StringBuilder StrErrMsg);


        //印刷用パラメータ
        public string XcpFile = "";
        /// <summary>
        /// Passed unchanged as the mode argument of every ReportPrintXcp call.
        /// </summary>
        public int intPrintMode = 1;
        public string strPrintName = "";
        /// <summary>
        /// Capacity of 1024 characters, so the library can write an error message of up to that
        /// size into it.
        /// </summary>
        public StringBuilder StrErrMsg = new StringBuilder(1024);


        /// <summary>
        /// Text of the assembly's description attribute, used as the window title and as the
        /// caption of every message box; it is an empty string when the attribute is absent.
        /// </summary>
        public string AssemblyDescription
        {
            get
            {
                // プロパティで定義されている値を取得する
                object[] obj = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof(System.Reflection.AssemblyDescriptionAttribute), false);
                // With no attribute, GetCustomAttributes returns an empty array, so obj[0] would
                // throw without this check.
                if (obj.Length == 0)
                {
                    return "";
                }
                else
                {
                    return ((System.Reflection.AssemblyDescriptionAttribute)obj[0]).Description;
                }
            }
        }


        //
        // メニュー・ボタンの処理設定
        //
        #region

        //
        // 画面ロード処理
        //
        private void NKPG01_Load(object sender, System.EventArgs e)
        {
            // Reused for the duplicate-start, copy-failure and empty-tree messages below.
            string strMessage = "";

            //起動済チェック
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length >= 2)
            {
                //二重起動すると、終了
                strMessage = AssemblyDescription + "はすでに起動されています。";
                // GetProcessesByName also counts this process, so two or more entries mean another
                // instance is already running.
                MessageBox.Show(strMessage, AssemblyDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Ends the whole process at once, so the form never shows and the work folder of
                // the running instance is not touched.
                Environment.Exit(0);
                return;
            }

            //フォーム設定
            this.Text = AssemblyDescription;


            //ファイル未指定の場合は、終了する。
            #region
            //ファイルオープンのフィルターを設定する
            cmnDialogOpen.Title = "介護印刷情報の指定";
            // Only the three supported kinds are offered; the per-extension branches below ignore
            // anything else.
            cmnDialogOpen.Filter = "介護印刷情報 (*.xcp ; *.lzh ; *.zip)|*.xcp;*.lzh;*.zip";
            // Several files can be chosen at once; each one is handled in turn from FileNames.
            cmnDialogOpen.Multiselect = true;
            cmnDialogOpen.CheckFileExists = true;
            cmnDialogOpen.CheckPathExists = true;
            cmnDialogOpen.ShowReadOnly = false;
            // Cleared before showing, so an unchanged empty FileName after the dialog means the
            // user cancelled.
            cmnDialogOpen.FileName = "";
            cmnDialogOpen.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // The DialogResult is not read; cancellation is detected through FileName instead.
            cmnDialogOpen.ShowDialog();                                                 //ダイアログ表示
            if ("" == cmnDialogOpen.FileName)
            {
                //何も指定されていない場合は、終了する
                Environment.Exit(0);
                return;
            }
            #endregion

            try
            {
                //プログラムの起動場所に、ツリービュー表示用のフォルダを作成する
                string tmpCopyDirPath = "";
                // Deletes and recreates 介護印刷情報 next to the executable, so the tree only shows
                // files from this run. When the folder cannot be created the program ends, because
                // no later step has anywhere to put files.
                if (!CleateWorkFolder(out tmpCopyDirPath))
                {
                    Environment.Exit(0);
                    return;
                }

                // Every selected path is handled independently; a failure on one file shows a
                // message and moves on to the next.
                string[] strFileList = cmnDialogOpen.FileNames;
                foreach (string strFile in strFileList)
                {
                    string strExtension = "";
                    string strTempFolder = "";
                    string[] StrFiles = null;
                    string strArchiveFile = "";

                    // Code page 932 (Shift-JIS) counts most Japanese characters as two bytes and
                    // ASCII as one, so a path of 100 Japanese and 60 ASCII characters counts as
                    // 260 bytes.
                    Encoding enc = System.Text.Encoding.GetEncoding(932);
                    // Paths longer than 255 bytes in that encoding are skipped without a message;
                    // in the example above, 260 > 255, so that file is ignored.
                    if (enc.GetByteCount(strFile) <= 255)
                    {
                        // Upper-cased so that .xcp, .Xcp and .XCP all match the comparisons below.
                        strExtension = Path.GetExtension(strFile).ToUpper();
                        //XCPファイルの場合は、プログラム起動場所の「\介護印刷情報」フォルダにコピーする。
                        //解凍ファイルの場合は、
                        //１．一時フォルダに解凍する
                        //２．１で解凍したファイルのファイル名を取得する
                        //３．２で取得したファイルを、プログラム起動場所の「\介護印刷情報」フォルダ配下のフォルダにコピーする。
                        if (".XCP".Equals(strExtension))
                        {
                            #region[XCPファイルコピー処理]
                            try
                            {
                                // Plain .xcp files go straight into the work folder root under
                                // their own name; overwrite is true, so a second selected file
                                // with the same name replaces the first.
                                File.Copy(strFile, System.IO.Path.Combine(tmpCopyDirPath, Path.GetFileName(strFile)), true);
                            }
                            catch (System.Exception ex)
                            {
                                strMessage = "";
                                strMessage = "XCPファイルコピー処理に失敗しました。処理を継続します。";
                                strMessage = strMessage + "\n";
                                strMessage = strMessage + "コピー元ファイル＝" + strFile + "\tコピー先ファイル＝" + System.IO.Path.Combine(tmpCopyDirPath, Path.GetFileName(strFile));
                                strMessage = strMessage + "\n";
                                strMessage = strMessage + "Desc:(Copy_XCP_FILE) ";
                                strMessage = strMessage + "\t" + ex.Message.ToString();

                                MessageBox.Show(strMessage,
                                AssemblyDescription + " エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                // Skips only this file; the remaining selections are still
                                // processed.
                                continue;
                            }
                            #endregion
                        }
                        else if (".LZH".Equals(strExtension))
                        {
                            #region[LZHファイル処理]
                            strArchiveFile = strFile;
                            string strExportFileName = @"*.xcp";
                            int IntCode = 0;
                            string StrMsg = "";

                            // A fresh, randomly named folder under the system temp path, so files
                            // from different archives never mix before they are copied.
                            if (!CleateTempFolder(out strTempFolder))
                            {
                                Environment.Exit(0);
                                return;
                            }

                            // Only *.xcp members are requested. IntCode and StrMsg are filled but
                            // not shown, because an archive with no .xcp members is not treated as
                            // an error.
                            StrFiles = Archiv_UnLzh(strArchiveFile, strTempFolder + @"\", strExportFileName, out IntCode, out StrMsg);

                            //指定されたファイル名でLZHファイルを解凍に失敗しても、XCPファイルがない場合もあるし、
                            //XCPファイルが含まれていない場合をあるので、エラーメッセージは、記載しない
                            if (0 != StrFiles.Length)
                            {
                                foreach (var item in StrFiles)
                                {
                                    // The destination is the work folder plus the archive name
                                    // without its extension; for C:\in\sample.lzh, a.xcp ends up
                                    // at 介護印刷情報\sample\a.xcp.
                                    string strBaseDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
                                    strBaseDir = System.IO.Path.Combine(strBaseDir, "介護印刷情報");
                                    string strFold = System.IO.Path.GetFileNameWithoutExtension(strArchiveFile);
                                    strFold = System.IO.Path.Combine(strBaseDir, strFold);

                                    // Copy_XCP_FILE creates the archive subfolder on its first use
                                    // and shows its own message on failure, so the loop continues.
                                    Copy_XCP_FILE(item.ToString(), System.IO.Path.Combine(strFold, System.IO.Path.GetFileName(item.ToString())));
                                }
                            }

                            //ワークフォルダ削除
                            DeleteTempWork(strTempFolder);
                            #endregion
                        }
                        else if (".ZIP".Equals(strExtension))
                        {
                            #region[★ZIPファイル処理]
                            strArchiveFile = strFile;
                            string strExportFileName = @"*.xcp";

                            // Each ZIP also gets its own temp folder, which is deleted after its
                            // .xcp files have been copied out.
                            if (!CleateTempFolder(out strTempFolder))
                            {
                                Environment.Exit(0);
                                return;
                            }

                            // Returns the .xcp files found directly in the temp folder; an empty
                            // array comes back both when there are none and when extraction
                            // failed.
                            StrFiles = Archiv_UnZip(strArchiveFile, strTempFolder + @"\", strExportFileName);

                            //指定されたファイル名でZIPファイルを解凍に失敗しても、XCPファイルがない場合もあるし、
                            //XCPファイルが含まれていない場合をあるので、エラーメッセージは、記載しない
                            if (0 != StrFiles.Length)
                            {
                                // Same destination rule as the LZH branch: a subfolder named after
                                // the archive, so archives with different names never overwrite
                                // each other's files.
                                foreach (var item in StrFiles)
                                {
                                    string strBaseDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
                                    strBaseDir = System.IO.Path.Combine(strBaseDir, "介護印刷情報");
                                    string strFold = System.IO.Path.GetFileNameWithoutExtension(strArchiveFile);
                                    strFold = System.IO.Path.Combine(strBaseDir, strFold);

                                    Copy_XCP_FILE(item.ToString(), System.IO.Path.Combine(strFold, System.IO.Path.GetFileName(item.ToString())));
                                }
                            }

                            //ワークフォルダ削除
                            DeleteTempWork(strTempFolder);
                            #endregion
                        }
                    }
                }

                // Builds the root node and expands it, which runs BeforeExpand and fills the tree
                // from the work folder.
                SetTreeView();
                // A count of 1 means the root is the only node left: the dummy child was cleared
                // and no file or folder was found, so there is nothing to preview.
                if (1 == tvwFile.GetNodeCount(true))
                {
                    strMessage = "プレビューする介護印刷情報が存在しないため、処理を終了します。";
                    MessageBox.Show(strMessage, AssemblyDescription + " 確認メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Environment.Exit(0);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                // Any error not handled by the helpers ends the program after it is shown.
                MessageBox.Show(ex.Message.ToString(),
                    AssemblyDescription + " エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Environment.Exit(0);
                return;
            }
        }

        //終了処理
        private bool AppExit()
        {
            // Both outcomes return false. On OK, the process ends inside this call, after the work
            // folder has been deleted.
            if (MessageBox.Show(AssemblyDescription + "を終了します。よろしいですか？",
                             AssemblyDescription, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                //介護印刷情報フォルダを削除する
                DeleteWorkFolder();

                //終了
                System.Environment.Exit(0);
                // Environment.Exit does not return, so this line only keeps every path returning a
                // value.
                return (false);
            }
            else
            {
                //この場合は、終了する必要は無いので、何もしない。
                return (false);
            }

        }

        //
        // 画面の「×」ボタン押下処理
        //
        private void NKPG01_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A false result cancels the close, so the window stays open when the user answers
            // Cancel; on OK, the process has already ended inside AppExit.
            bool flg = AppExit();
            if (flg == false)
            {
                // Without this, pressing the window's close button after choosing Cancel would
                // still close the form.
                e.Cancel = true;
            }
        }

        //
        // 印刷ﾌﾟﾚﾋﾞｭｰボタン押下処理
        //
        private void btnPrint_Click(object sender, EventArgs e)
        {
            Printing();
        }

        //
        // メニュー＞印刷ﾌﾟﾚﾋﾞｭｰ押下処理
        //
        private void mnuPrint_Click(object sender, EventArgs e)
        {
            Printing();
        }


        //
        //終了ボタン押下処理
        //
        private void btnExit_Click(object sender, EventArgs e)
        {
            AppExit();
        }

        //
        //メニュー＞終了押下処理
        //
        private void mnuExit_Click(object sender, EventArgs e)
        {
            AppExit();
        }

        //
        //メニュー＞バージョン情報押下処理
        //
        private void mnuVer_Click(object sender, EventArgs e)
        {
            //バージョン情報起動
            NKPG02 frm = new NKPG02();
            // Modal, so the main form is blocked until the version window closes; it is then
            // disposed.
            frm.ShowDialog();
            frm.Dispose();
        }
        #endregion


        /// <summary>
        /// LZH解凍処理
        /// </summary>
        /// <param name="strarchive_file_name">LZHファイルのパス</param>
        /// <param name="strbase_directory_name">解凍した内容の出力パス</param>
        /// <param name="strexport_file_name">解凍対象のファイル名</param>
        /// <param name="intCode">エラーコード返却用</param>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>配列化された解凍ファイル配置パス</returns>
        private string[] Archiv_UnLzh(string strarchive_file_name, string strbase_directory_name, string strexport_file_name, out int intCode, out string strMsg)        //展開メソッド
        {
            // LZHを解凍し、解凍したファイル名を取得
            string[] tmpstrFiles = new string[] { };
            var eMessage = "";

            IntPtr hWnd = IntPtr.Zero;
            int intResult = 0;

            string strKaitou = @"";

            string strPath = strarchive_file_name;
            string strBaseDir = strbase_directory_name;
            string strExportFileName = strexport_file_name;

            // The command line is built as the switches, then the quoted archive path, then the
            // quoted output folder, then the file pattern. The quotes keep paths that contain
            // spaces as single arguments.
            strKaitou = "e -gm -f1 -n1" + " " + "\"" + strPath + "\"" + " " + "\"" + strBaseDir + "\"" + " " + strExportFileName;

            StringBuilder szOutput = new StringBuilder(256);

            // Unlhaを実行する
            intResult = Unlha(hWnd, strKaitou, szOutput, 256);

            //戻りを返却
            intCode = intResult;
            // The tool's output text and return code go back to the caller, which does not display
            // them.
            strMsg = szOutput.ToString();

            try
            {

                // Only the top level of the output folder is searched, using the same *.xcp
                // pattern that was passed to the extractor.
                tmpstrFiles = System.IO.Directory.GetFiles(strBaseDir, strExportFileName);
                return (tmpstrFiles);

            }

            catch (System.Exception e)
            {
                eMessage = "Desc:(Archiv_UnLzh) " + "\t";
                eMessage = eMessage + strBaseDir + strExportFileName;
                eMessage = eMessage + "\t" + e.Message.ToString();
                eMessage += "解凍したファイル名の取得";

                MessageBox.Show(eMessage,
                  AssemblyDescription + " エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // On failure the empty array is returned, so the caller's length check skips
                // copying.
                return (tmpstrFiles);

            }

        }

        /// <summary>
        /// ZIP解凍処理
        /// </summary>
        /// <param name="strarchive_file_name">ZIPファイルのパス</param>
        /// <param name="strbase_directory_name">解凍した内容の出力パス</param>
        /// <param name="strexport_file_name">解凍対象のファイル名</param>
        private string[] Archiv_UnZip(string strarchive_file_name, string strbase_directory_name, string strexport_file_name)        //展開メソッド
        {

            // ZIPを解凍し、解凍したファイル名を取得
            string[] tmpstrFiles = new string[] { };
            var eMessage = "";

            String strPath = strarchive_file_name;
            String strBaseDir = strbase_directory_name;
            String strExportFileName = strexport_file_name;

            try
            {
                // Status text from the ZIP library goes to the console, which a Windows Forms
                // program normally does not show.
                var options = new Ionic.Zip.ReadOptions();
                options.StatusMessageWriter = System.Console.Out;
                // Entry names are read as Shift-JIS, so Japanese file names stored in that
                // encoding come out as the correct characters.
                options.Encoding = System.Text.Encoding.GetEncoding(932);    // Shift-JIS

                // Normalised to a full path that ends in a separator, so the prefix test below
                // cannot match a sibling folder: C:\T\abc\ is not a prefix of C:\T\abcd\x.
                string strFullBaseDir = System.IO.Path.GetFullPath(strBaseDir);
                if (!strFullBaseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    strFullBaseDir = strFullBaseDir + System.IO.Path.DirectorySeparatorChar;
                }

                using (var zip = Ionic.Zip.ZipFile.Read(strPath, options))
                {
                    foreach (var zipElement in zip)
                    {
                        //出力先フォルダの外を指すエントリは解凍しない
                        string strEntryPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(strFullBaseDir, zipElement.FileName));
                        // An entry such as ..\x.xcp resolves to C:\T\x.xcp, which does not start
                        // with C:\T\abc\, so it is skipped instead of being written outside the
                        // temp folder.
                        if (!strEntryPath.StartsWith(strFullBaseDir, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        // Existing files are replaced without a prompt or an exception, so
                        // duplicate entry names keep the last one extracted.
                        zipElement.ExtractExistingFile = Ionic.Zip.ExtractExistingFileAction.OverwriteSilently;
                        // Entries keep their folder structure inside the archive, so a file in a
                        // subfolder lands below strBaseDir and is not found by the top-level
                        // search that follows.
                        zipElement.Extract(strBaseDir);
                    }
                }

                // Lists the extracted .xcp files directly under the output folder; these paths are
                // what the caller copies into the work folder.
                tmpstrFiles = System.IO.Directory.GetFiles(strBaseDir, strExportFileName);
                return (tmpstrFiles);

            }

            catch (System.Exception e)
            {
                eMessage = "Desc:(Archiv_UnZip) " + "\t";
                eMessage = eMessage + strBaseDir + strExportFileName;
                eMessage = eMessage + "\t" + e.Message.ToString();
                eMessage += "解凍したファイル名の取得";

                MessageBox.Show(eMessage,
                  AssemblyDescription + " エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // A corrupt or unreadable archive ends up here, so the caller sees an empty list
                // and goes on to the next file.
                return (tmpstrFiles);
            }
        }


        /// <summary>
        /// 印刷プレビュー処理
        /// </summary>
        private bool Printing()
        {
            string eMessage = "";
            try
            {
                // With no node selected, SelectedNode is null. The NullReferenceException is
                // caught below, and the method returns false without any message. Other errors,
                // such as a report library that fails to load, are shown there.
                string strSelPath = tvwFile.SelectedNode.FullPath.ToString();

                //デフォルトのプリンター名を取得する（取得できない場合は、エラー処理を行う）
                if (!GetDefaultPrinterNM())
                {
                    // Preview is refused when no default printer name is available, before the
                    // path is built or the library is called.
                    MessageBox.Show("プリンタが定義されていません。",
                       AssemblyDescription + " エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return (false);
                }

                //プログラムの起動場所を基準に、選択されたファイルのフルパスを作成する
                string strBaseDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
                // FullPath starts with the root text 介護印刷情報, so joining it to the executable
                // directory gives the real location, for example <exe dir>\介護印刷情報\sample\a.xcp.
                strSelPath = Path.Combine(strBaseDir, strSelPath);
                // Only nodes with image 2 (file nodes) are sent to the library; for folder nodes
                // nothing happens and true is returned.
                if (2 == tvwFile.SelectedNode.SelectedImageIndex)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The wait cursor stays on during this blocking call; the catch block also
                    // restores the default cursor if the call throws.
                    ReportPrintXcp(strSelPath, intPrintMode, strPrintName,
                                        out intErrCode, StrErrMsg);
                    this.Cursor = Cursors.Default;
                    // The library reports failure through intErrCode instead of its return value,
                    // so that field is checked.
                    if (0 != intErrCode)
                    {
                        MessageBox.Show("印刷処理中にエラーが発生しました。\r" + "\r" + "\r"
                                            + "コード：" + intErrCode.ToString() + "\r" + "\r"
                                            + "メッセージ：" + StrErrMsg.ToString()
                                            , AssemblyDescription + " エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return (false);
                    }
                }
                return (true);
            }
            catch (System.Exception ex)
            {

                eMessage = ex.Message.ToString();

                //処理を終了する
                this.Cursor = Cursors.Default;
                // Shows the message only when a node is selected, so the null-selection case stays
                // silent.
                if (tvwFile.SelectedNode != null)
                {
                    MessageBox.Show(eMessage,
                       AssemblyDescription + " エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return (false);

            }
        }

        //プリンタ確認
        //-----------------------------------------
        private bool GetDefaultPrinterNM()
        {
            try
            {
                //プリンタ設定処理
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();   //印刷オプションインスタンス
                // A newly created PrintDocument starts with the system default printer, so its
                // name is the default printer's name.
                string strPrinterNm = pd.PrinterSettings.PrinterName;                                       //デフォルトプリンタ取得
                // An empty name, or any exception above, is treated as having no printer.
                if (strPrinterNm.ToString() == "")
                {
                    return (false);
                }
                return (true);
            }
            catch
            {
                return (false);
            }
        }
        //-----------------------------------------


        /// <summary>
        /// ツリービュー表示用のワークフォルダ
        /// </summary>
        /// <param name="strWorkFolder">フォルダ名</param>
        /// <returns>True or False</returns>
        private bool CleateWorkFolder(out string strWorkFolder)
        {

            // The executable's directory is the fixed base for the work folder; every other method
            // uses the same base, so they all agree on its location.
            string strBaseDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location).ToString();
            var eMessage = "";

            try
            {

                //フォルダが存在していたら、削除する
                if (System.IO.Directory.Exists(System.IO.Path.Combine(strBaseDir, "介護印刷情報")))
                {
                    try
                    {
                        // Recursive delete clears files left from an earlier run. If it fails, a
                        // message is shown and the folder is reused below with its old contents.
                        System.IO.Directory.Delete(System.IO.Path.Combine(strBaseDir, "介護印刷情報"), true);
                    }
                    catch (System.Exception ex)
                    {
                        eMessage = "";
                        eMessage = "フォルダ削除に失敗しました。処理を継続します。";
                        eMessage = eMessage + "\n";
                        eMessage = eMessage + "フォルダ名＝" + System.IO.Path.Combine(strBaseDir, "介護印刷情報");
                        eMessage = eMessage + "\n";
                        eMessage = eMessage + "Desc:(CleateWorkFolder) " + "\t";
                        eMessage = eMessage + ex.ToString();

                        MessageBox.Show(eMessage,
                          AssemblyDescription + " エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                //フォルダの作成が処理を行う
                strWorkFolder = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(strBaseDir, "介護印刷情報")).FullName.ToString();
                // The out parameter holds the full path from CreateDirectory, which also succeeds
                // when the folder already exists.
                return (true);
            }


            catch (System.Exception ex)
            {
                eMessage = "";
                eMessage = "Desc:(CleateWorkFolder) " + "\t";
                eMessage = eMessage + ex.ToString();
                eMessage = eMessage + "ツリービュー表示用フォルダの作成";

                MessageBox.Show(eMessage,
                  AssemblyDescription + " エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The out parameter must be assigned on every path; an empty string here goes with
                // the false result.
                strWorkFolder = "";
                return (false);
            }
        }


        /// <summary>
        /// ツリービュー表示用のワークフォルダ削除
        /// </summary>
        private void DeleteWorkFolder()
        {
            var eMessage = "";

            try
            {

                string strBaseDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location).ToString();
                // Recursive, so archive subfolders and their files go too; a failure such as a
                // locked file is shown but does not stop the exit that follows.
                System.IO.Directory.Delete(System.IO.Path.Combine(strBaseDir, "介護印刷情報"), true);

            }
            catch (System.Exception ex)
            {
                eMessage = "Desc:(DeleteWorkFolder) ";
                eMessage = eMessage + "\t";
                eMessage = eMessage + "ツリービュー表示用フォルダの削除に失敗しました。";
                eMessage = eMessage + "ツリービュー表示用フォルダ=介護印刷情報";
                eMessage = eMessage + "\t" + ex.Message.ToString();

                MessageBox.Show(eMessage,
                  AssemblyDescription + " エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// 一時フォルダ作成処理
        /// </summary>
        /// <param name="strTempFolder">作成した一時フォルダのパス</param>
        private bool CleateTempFolder(out string strTempFolder)
        {
            var eMessage = "";

            try
            {

                // GetRandomFileName gives a new name on each call, so every archive gets its own
                // empty folder.
                System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName()));

                strTempFolder = System.IO.Path.Combine(Path.GetTempPath(), di.ToString());
                return (true);

            }
            catch (System.Exception ex)
            {
                eMessage = "";
                eMessage = "Desc:(CleateTempFolder) " + "\t";
                eMessage = eMessage + ex.ToString();
                eMessage = eMessage + "一時フォルダの作成";

                MessageBox.Show(eMessage,
                  AssemblyDescription + " エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                strTempFolder = "";
                return (false);
            }
        }


        /// <summary>
        /// XCPファイルのコピー処理
        /// </summary>
        /// <param name="sourceFileName">コピー元のフルパス</param>
        /// <param name="destFileName">コピー先のフルパス</param>
        /// <returns>True or False</returns>
        private bool Copy_XCP_FILE(string sourceFileName, string destFileName)
        {
            var eMessage = "";
            try
            {

                // The archive subfolder does not exist before its first file, so it is created
                // here; later files find it already present.
                if (!System.IO.Directory.Exists(Path.GetDirectoryName(destFileName)))
                {
                    System.IO.Directory.CreateDirectory(Path.GetDirectoryName(destFileName));
                }
                // Overwrite is true, so an archive holding two files that resolve to the same
                // destination name keeps the last one copied.
                File.Copy(sourceFileName, destFileName, true);
                return (true);
            }
            catch (System.Exception ex)
            {
                eMessage = "";
                eMessage = "XCPファイルコピー処理に失敗しました。処理を継続します。";
                eMessage = eMessage + "\n";
                eMessage = eMessage + "コピー元ファイル＝" + sourceFileName + "\tコピー先ファイル＝" + destFileName;
                eMessage = eMessage + "\n";
                eMessage = eMessage + "Desc:(Copy_XCP_FILE) ";
                eMessage = eMessage + "\t" + ex.Message.ToString();

                MessageBox.Show(eMessage,
                AssemblyDescription + " エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // True is returned here as well; the callers in this form do not read the result.
                return (true);

            }
        }


        /// <summary>
        /// 一時ファイル削除処理
        /// </summary>
        /// <param name="strbase_directory_name">削除対象の一時ファイルパス</param>
        private void DeleteTempWork(string strbase_directory_name)
        {
            var eMessage = "";

            try
            {

                // Recursive delete of the whole temp folder, including subfolders created by ZIP
                // extraction.
                System.IO.Directory.Delete(strbase_directory_name, true);

            }
            catch (System.Exception ex)
            {
                eMessage = "Desc:(DeleteTempWork) ";
                eMessage = eMessage + "\t";
                eMessage = eMessage + "一時フォルダの削除に失敗しました。";
                eMessage = eMessage + "一時フォルダ=" + strbase_directory_name;
                eMessage = eMessage + "\t" + ex.Message.ToString();

                MessageBox.Show(eMessage,
                  AssemblyDescription + " エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }


        /// <summary>
        /// TreeViewへのルートノード追加処理★
        /// </summary>
        /// <returns>True or False</returns>
        private bool SetTreeView()
        {
            //ツリービュー設定
            tvwFile.ImageList = this.imlSmallIcon;
            //---------------------------------------------------------


            //ルートノード作成（介護印刷情報フォルダを表示する）
            TreeNode tnRoot;
            var eMessage = "";

            try
            {
                //ルートノードとイメージ設定
                tnRoot = new TreeNode("介護印刷情報");
                // Image 1 is the open-folder icon, because the root is expanded right after it is
                // added.
                tnRoot.ImageIndex = 1;
                tnRoot.SelectedImageIndex = 1;
                // The dummy child added next gives the root an expand marker; BeforeExpand clears
                // it and lists the real contents in its place.
                tvwFile.Nodes.Add(tnRoot);
                //---------------------------------------------------------


                //--------------------------------------
                // 展開(+)マーク追加用の空のノードを追加
                //--------------------------------------
                tnRoot.Nodes.Add("dummy");
                //--------------------------------------

                //ツリービューの表示
                tnRoot.ExpandAll();    // ノードを展開する。
                // True is returned once the root has been added and expanded; the Load handler
                // does not read this value.
                return (true);
            }
            catch (System.Exception ex)
            {
                eMessage = "Desc:(SetTreeView) ";
                eMessage = eMessage + "\t";
                eMessage = eMessage + "ツリービューの設定に失敗しました。";
                eMessage = eMessage + "\t" + ex.Message.ToString();

                MessageBox.Show(eMessage,
                  AssemblyDescription + " エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return (false);
            }

        }

        //ツリービュー再描画処理
        private void tvwFile_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Node paths are resolved against the executable directory, where the root's text
            // matches the work folder name.
            string strBaseDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);

            // 現在のノードを保存する
            TreeNode tn = e.Node;

            // 展開ノードの子をクリアする
            tn.Nodes.Clear();

            // パスを作成する
            string strDir = tn.FullPath;
            // For the root this is <exe dir>\介護印刷情報, and for a child folder it is <exe
            // dir>\介護印刷情報\sample.
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(System.IO.Path.Combine(strBaseDir, strDir));


            // ファイルノードを追加する
            foreach (FileInfo fInfo in dirInfo.GetFiles())
            {
                TreeNode nodeFile;      // ノード項目を宣言
                nodeFile = new TreeNode(fInfo.Name);       // ノード項目を追加
                tn.Nodes.Add(nodeFile);
                nodeFile.ImageIndex = 2;
                nodeFile.SelectedImageIndex = 2;
            }


            // ディレクトリノードを追加する
            DirectoryInfo[] dirInfoArray = dirInfo.GetDirectories();
            // Each subfolder is added with its own files under it, giving a root, folder and file
            // depth without waiting for the folder to be expanded.
            foreach (DirectoryInfo dirCurrent in dirInfoArray)
            {
                try
                {
                    // Errors while reading one subfolder are caught per folder below, so the other
                    // folders are still listed.
                    TreeNode nodeDir = tn.Nodes.Add(dirCurrent.Name.ToString());
                    nodeDir.ImageIndex = 1;     //イメージ番号
                    nodeDir.SelectedImageIndex = 1;

                    // Files get image 2, which Printing uses to tell a printable file from a
                    // folder.
                    if (dirCurrent.GetFiles().Length > 0)       //三階層表示
                    {
                        //ファイルノードを追加する
                        foreach (FileInfo fInfo in dirCurrent.GetFiles())
                        {
                            TreeNode nodeFile;      // ノード項目を宣言
                            nodeFile = new TreeNode(fInfo.Name);       // ノード項目を追加
                            nodeDir.Nodes.Add(nodeFile);
                            nodeFile.ImageIndex = 2;
                            nodeFile.SelectedImageIndex = 2;
                        }
                    }
                }
                catch (System.Exception ex)              //例外が発生したとき
                {
                    // The exception is dropped; the folder node already added stays, but without
                    // its files.
                    ex.Message.ToString();          //例外を無視する
                }
            }
        }

        //展開時のイメージ変更
        private void tvwFile_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Index is the position within the parent's list, so this is true for the root and for
            // the first child of any node. Those nodes also expand all of their own children.
            if (0 == e.Node.Index)
            {
                e.Node.ExpandAll();
            }
            // Every expanded node shows the open-folder icon (1); AfterCollapse switches it back
            // to the closed icon (0).
            e.Node.ImageIndex = 1;
            e.Node.SelectedImageIndex = 1;

        }

        //縮小時のイメージ変更
        private void tvwFile_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Image 0 is the closed-folder icon; it is also the TreeView's default image index.
            e.Node.ImageIndex = 0;         // 縮小時のイメージ番号
            e.Node.SelectedImageIndex = 0;
        }
    }
}
