/*
 * Drives the NKPG01 form through its Load handler with real files, then checks the tree it builds,
 * the files extracted into the work folder, printing through the report engine, and the NKPG02
 * version dialog. Dialogs opened during a call are answered by a timer: a file dialog gets the
 * chosen paths, any other dialog is closed, and each title seen is kept for assertions. Private
 * members are reached by reflection. Each test gets its own temp folder, and Dispose deletes it
 * along with the shared work folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NKP01;
using Xunit;

// NKPG01 を Load から動かすテスト。ファイルダイアログとメッセージボックスはタイマーで答える
public class NKPG01Tests : IDisposable
{
    /// <summary>
    /// Holds the fixture archives zipdata.zip and lzhdata.lzh, next to the test assembly.
    /// </summary>
    static readonly string DataDir = Path.Combine(Path.GetDirectoryName(typeof(NKPG01Tests).Assembly.Location), "data");
    /// <summary>
    /// The tests expect NKPG01 to gather files here, beside the entry assembly; it is deleted after
    /// each test so later tests start without earlier output.
    /// </summary>
    static readonly string WorkDir = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "介護印刷情報");
    /// <summary>
    /// A fresh random folder per test instance, used for loose .xcp files and the broken archive.
    /// </summary>
    readonly string tempDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    NKPG01 form;

    public void Dispose()
    {
        form?.Dispose();
        if (Directory.Exists(WorkDir)) Directory.Delete(WorkDir, true);
        Directory.Delete(tempDir, true);
    }

    /// <summary>
    /// Invokes a private instance method such as Printing; an exception it throws arrives wrapped
    /// by Invoke.
    /// </summary>
    static object Call(object target, string name, params object[] args)
    {
        return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
    }

    static TreeView Tree(NKPG01 form)
    {
        // The tree lives in the private field tvwFile, so it is read by reflection.
        return (TreeView)typeof(NKPG01).GetField("tvwFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    // action の間に開いたダイアログの題名を返す。ファイルダイアログでは files を選び、ほかは閉じる
    static List<string> Dialogs(Action action, params string[] files)
    {
        var seen = new List<string>();
        // A WinForms timer only ticks while messages are pumped, which the modal dialog opened by
        // action does, so each tick can find and answer that dialog.
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // Picks the last visible open form other than the main form, which is taken to be the
            // dialog now on screen.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !(f is NKPG01));
            if (dialog == null) return;
            seen.Add(dialog.Text);
            // An editable combo box is how a file dialog is told apart from a message box here: it
            // is the file name box.
            ComboBox fileName = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (fileName == null)
            {
                dialog.Close();
                return;
            }
            // Quoting each path and joining them with spaces lets several files be chosen at once,
            // e.g. "a" "b".
            fileName.Text = string.Join(" ", files.Select(f => "\"" + f + "\""));
            dialog.AcceptButton.PerformClick();
        };
        timer.Start();
        // Disposing in finally stops the timer even when action throws, so it cannot answer
        // dialogs in later code.
        try { action(); } finally { timer.Dispose(); }
        // A dialog still open at the next tick would be recorded twice, so a single-title
        // assertion also checks it closed after one answer.
        return seen;
    }

    string Xcp(string name, string text)
    {
        string path = Path.Combine(tempDir, name);
        File.WriteAllText(path, text);
        return path;
    }

    // ファイルを選んで起動し、ツリーを「パス=画像番号」の一覧で返す
    List<string> Start(params string[] files)
    {
        form = new NKPG01();
        // Show runs Load, which must open exactly one dialog, the file selection.
        Assert.Equal(new[] { "介護印刷情報の指定" }, Dialogs(form.Show, files));
        var nodes = new List<string>();
        Action<TreeNodeCollection> walk = null;
        // Recurses depth first; FullPath joins node texts with backslashes, giving entries like
        // "介護印刷情報\a.xcp=2".
        walk = children => { foreach (TreeNode n in children) { nodes.Add(n.FullPath + "=" + n.ImageIndex); walk(n.Nodes); } };
        walk(Tree(form).Nodes);
        return nodes;
    }

    [Fact]
    public void LooseXcpAndZipAreGatheredIntoTheWorkFolder()
    {
        List<string> nodes = Start(Xcp("a.xcp", "<a/>"), Xcp("b.xcp", "<b/>"), Path.Combine(DataDir, "zipdata.zip"));

        // Sorted ordinally so the check does not depend on tree order; folders show image 1 while
        // expanded and files show image 2.
        Assert.Equal(new[] { @"介護印刷情報=1", @"介護印刷情報\a.xcp=2", @"介護印刷情報\b.xcp=2", @"介護印刷情報\zipdata=1",
            @"介護印刷情報\zipdata\f.xcp=2", @"介護印刷情報\zipdata\介護.xcp=2" }, nodes.OrderBy(n => n, StringComparer.Ordinal));
        Assert.Equal("<a/>", File.ReadAllText(Path.Combine(WorkDir, "a.xcp")));
        Assert.Equal("<xcp>介護</xcp>\n", File.ReadAllText(Path.Combine(WorkDir, "zipdata", "介護.xcp")));
        // 出力先の外を指すエントリ (../x.xcp) はどこにも書かれない
        Assert.False(File.Exists(Path.Combine(WorkDir, "x.xcp")));
        // The zip holds an entry ../x.xcp, which must land neither in the work folder nor one
        // level up from the temp files.
        Assert.Empty(Directory.GetFiles(Path.GetTempPath(), "x.xcp"));
    }

    [Fact]
    public void LzhIsGatheredAndANonArchiveLzhIsSkippedSilently()
    {
        // Plain text named .lzh: since Start allows only the selection dialog, it must be skipped
        // without any message.
        File.WriteAllText(Path.Combine(tempDir, "broken.lzh"), "not an archive");
        List<string> nodes = Start(Path.Combine(DataDir, "lzhdata.lzh"), Path.Combine(tempDir, "broken.lzh"), Xcp("a.xcp", "<a/>"));

        Assert.Equal(new[] { @"介護印刷情報=1", @"介護印刷情報\a.xcp=2", @"介護印刷情報\lzhdata=1",
            @"介護印刷情報\lzhdata\c.xcp=2", @"介護印刷情報\lzhdata\d.xcp=2" }, nodes.OrderBy(n => n, StringComparer.Ordinal));
        Assert.Equal("<xcp>c</xcp>\n", File.ReadAllText(Path.Combine(WorkDir, "lzhdata", "c.xcp")));
        // The exact size shows the larger entry was extracted completely, not just its first
        // bytes.
        Assert.Equal(2870, new FileInfo(Path.Combine(WorkDir, "lzhdata", "d.xcp")).Length);
        Assert.StartsWith("<row no=\"0\">介護印刷情報", File.ReadAllText(Path.Combine(WorkDir, "lzhdata", "d.xcp")));
    }

    [Fact]
    public void FolderNodeImageFollowsCollapseAndExpand()
    {
        Start(Path.Combine(DataDir, "zipdata.zip"));
        TreeNode folder = Tree(form).Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "zipdata");

        folder.Collapse();
        Assert.Equal(0, folder.ImageIndex);
        folder.Expand();
        Assert.Equal(1, folder.ImageIndex);
    }

    [Fact]
    public void PrintingHandsTheSelectedFileToTheReportEngine()
    {
        Start(Xcp("a.xcp", "<a/>"), Path.Combine(DataDir, "zipdata.zip"));
        TreeView tree = Tree(form);

        // ファイルノード: 帳票エンジンが呼ばれ、エラーコード 0 を返す
        tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "a.xcp");
        // Presetting -1 shows whether the engine ran: a run overwrites it, a skip leaves it.
        form.intErrCode = -1;
        Assert.True((bool)Call(form, "Printing"));
        Assert.Equal(0, form.intErrCode);

        // フォルダノード: 何も呼ばない
        tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "zipdata");
        form.intErrCode = -1;
        Assert.True((bool)Call(form, "Printing"));
        Assert.Equal(-1, form.intErrCode);

        // 一覧にあるファイルが消えていると、エンジンのコードとメッセージでエラーを表示する
        tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "a.xcp");
        // Removing the listed file after loading makes the engine fail, so Printing returns false
        // after one error dialog whose message names the file.
        File.Delete(Path.Combine(WorkDir, "a.xcp"));
        bool printed = true;
        Assert.Equal(new[] { "介護情報印刷システム エラーメッセージ" }, Dialogs(() => printed = (bool)Call(form, "Printing")));
        Assert.False(printed);
        Assert.NotEqual(0, form.intErrCode);
        Assert.Contains("a.xcp", form.StrErrMsg.ToString());
    }

    [Fact]
    public void VersionDialogShowsTheProgramNameAndVersion()
    {
        using (var dialog = new NKPG02())
        {
            // Show runs Load, which fills the labels read below.
            dialog.Show();
            string[] texts = dialog.Controls.OfType<Label>().Select(l => l.Text).ToArray();

            Assert.Equal("バージョン情報", dialog.Text);
            Assert.Contains("介護情報印刷システム", texts);
            Assert.Contains(texts, t => t.Contains(typeof(NKPG01).Assembly.GetName().Version.ToString()));
        }
    }
}
