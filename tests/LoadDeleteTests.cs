/*
 * Drives the main form through browsing and deleting database and project files, and also checks
 * the cabinet reader and project handling directly. Browse answers the file chooser and, when a
 * failure prompt is expected, records the file names that prompt lists before closing it. Listed
 * reads the first column of the database grid. Each test builds its own folder of database and
 * project files and runs the form inside Gui.Run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.CabinetDatabaseManager;
using Nova.Database;
using Nova.Windows.GetBoxesTopology;
using Xunit;

public class LoadDeleteTests
{
    /// <summary>
    /// The first cell of each row holds the listed path.
    /// </summary>
    static string[] Listed(Form_CabinetToScreen form)
    {
        return Gui.Get<DataGridView>(form, "dataGridView_Database").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
    }

    /// <summary>Browses for files, answering the prompt of failed files when one is expected.</summary>
    static List<string> Browse(Form_CabinetToScreen form, bool expectPrompt, params string[] files)
    {
        List<string> prompted = new List<string>();
        // Reads the failed files from the prompt's list view, then presses its first button to
        // close it.
        Func<Form, bool> prompt = Gui.On<frm_Prompt>(p =>
        {
            prompted.AddRange(Gui.All(p).OfType<ListView>().First().Items.Cast<ListViewItem>().Select(i => i.Text));
            Gui.All(p).OfType<Button>().First().PerformClick();
        });
        // Answers are given in the order the dialogs are expected to appear: the file chooser
        // first, then the prompt.
        Gui.Answer(() => Gui.Call(form, "button_Browser_Click", form, EventArgs.Empty),
            expectPrompt ? new[] { Gui.ChooseFiles(files), prompt } : new[] { Gui.ChooseFiles(files) });
        return prompted;
    }

    [Fact]
    public void BrowseListsTheGoodFilesAndPromptsTheOthers()
    {
        string dir = Gui.NewFolder();
        string a = Gui.CabinetDb(dir, "a.db", "A1", 2, 3, 10);
        string b = Gui.CabinetDb(dir, "b.CabCoef", "B1", 2, 3, 100);
        string project = Gui.Project(dir, "p.NCPro", Gui.CabinetDb(dir, "c.mdb", "C1", 4, 4, 1));
        string renamed = Path.Combine(dir, "text.db");
        File.WriteAllText(renamed, "just text");
        Gui.Run(() =>
        {
            Form_CabinetToScreen form = Gui.ShowMain();
            // The screen panel stays disabled until some database has been loaded.
            Assert.False(Gui.Get<UI_CabToScreen>(form, "uI_CabToScreen1").Enabled);

            // The plain text file named .db is the only rejected one. The project comes first in
            // the grid, ahead of the databases in the order they were chosen.
            Assert.Equal(new[] { renamed }, Browse(form, true, a, b, project, renamed));
            Assert.Equal(new[] { project, a, b }, Listed(form));
            Assert.True(Gui.Get<UI_CabToScreen>(form, "uI_CabToScreen1").Enabled);
            // The panel's dictionary is keyed by database path, so the database listed inside the
            // project is present but the project itself is not, giving three entries for a, b and
            // c.mdb.
            Dictionary<string, CabinetInfo> all = Gui.Get<UI_CabToScreen>(form, "uI_CabToScreen1").AllCabinetInfo;
            Assert.Equal(4, all[Path.Combine(dir, "c.mdb")].Cabinets["C1"].PixelCols);
            Assert.Equal(3, all.Count);
            Gui.CloseMain(form);
        });
    }

    [Fact]
    public void DeleteWarnsWithoutASelectionRemovesAProjectsDatabasesAndDisablesThePanelWhenEmpty()
    {
        string dir = Gui.NewFolder();
        string a = Gui.CabinetDb(dir, "a.db", "A1", 2, 3, 10);
        string c = Gui.CabinetDb(dir, "c.db", "C1", 2, 3, 10);
        string project = Gui.Project(dir, "p.NCPro", c);
        Gui.Run(() =>
        {
            Form_CabinetToScreen form = Gui.ShowMain();
            Browse(form, false, a, project);
            DataGridView grid = Gui.Get<DataGridView>(form, "dataGridView_Database");
            Action delete = () => Gui.Call(form, "button_Delete_Click", form, EventArgs.Empty);

            // With no row selected the form warns and deletes nothing.
            Assert.Equal(new[] { "请选择需要删除的数据库！" }, Gui.Answer(delete, Gui.Reply(DialogResult.OK)));
            Assert.Equal(2, grid.Rows.Count);

            // Row 0 is the project, so confirming removes it and also removes the database it
            // listed from the panel's dictionary.
            grid.Rows[0].Selected = true;
            Assert.Equal(new[] { "确认删除？" }, Gui.Answer(delete, Gui.Reply(DialogResult.Yes)));
            Assert.Equal(new[] { a }, Listed(form));
            Assert.Equal(new[] { a }, Gui.Get<UI_CabToScreen>(form, "uI_CabToScreen1").AllCabinetInfo.Keys);

            grid.Rows[0].Selected = true;
            Gui.Answer(delete, Gui.Reply(DialogResult.Yes));
            Assert.Empty(Listed(form));
            // Deleting the last row disables the panel again.
            Assert.False(Gui.Get<UI_CabToScreen>(form, "uI_CabToScreen1").Enabled);
            Gui.CloseMain(form);
        });
    }

    [Fact]
    public void TheReaderRefusesFilesThatAreNotCabinetDatabases()
    {
        string dir = Gui.NewFolder();
        string text = Path.Combine(dir, "text.db");
        File.WriteAllText(text, "just text, long enough to be more than a header of nothing at all");
        string noTable = Gui.CabinetDb(dir, "notable.db");
        using (var connection = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + noTable + ";Version=3"))
        {
            connection.Open();
            new Mono.Data.Sqlite.SqliteCommand("DROP TABLE Cabinet; CREATE TABLE Other (x INTEGER)", connection).ExecuteNonQuery();
        }
        string noRows = Gui.CabinetDb(dir, "norows.db");
        Dictionary<string, OneCabinetInfo> cabinets;
        CabinetScreenAccessor accessor = new CabinetScreenAccessor();

        // A file that is not a database and a database without the Cabinet table are both refused
        // as not cabinet databases. One with the table but no rows is reported as having no
        // cabinet.
        Assert.Equal(CabinetDBOperateResType.NotCabinetDatabase, accessor.GetAllCabinetSize(text, out cabinets));
        Assert.Equal(CabinetDBOperateResType.NotCabinetDatabase, accessor.GetAllCabinetSize(noTable, out cabinets));
        Assert.Equal(CabinetDBOperateResType.NoCabinet, accessor.GetAllCabinetSize(noRows, out cabinets));
        Assert.Equal(CabinetDBOperateResType.FileNotExist, accessor.GetAllCabinetSize(Path.Combine(dir, "none.db"), out cabinets));
    }

    [Fact]
    public void AProjectIsReportedWhenItOrADatabaseItListsFails()
    {
        string dir = Gui.NewFolder();
        string a = Gui.CabinetDb(dir, "a.db", "A1", 2, 3, 10);
        string missing = Gui.Project(dir, "missing.NCPro", Path.Combine(dir, "gone.db"));
        string partly = Gui.Project(dir, "partly.NCPro", a, Path.Combine(dir, "gone.db"));
        string empty = Gui.Project(dir, "empty.NCPro");
        string broken = Path.Combine(dir, "broken.NCPro");
        File.WriteAllText(broken, "<ProjectInfo><DataBase");
        Gui.Run(() =>
        {
            Form_CabinetToScreen form = Gui.ShowMain();
            // missing lists only an absent file, partly lists one good and one absent file, empty
            // lists nothing, and broken is not well-formed XML.
            Gui.Call(form, "GetDatabaseInfo", new object[] { new[] { missing, partly, empty, broken } });
            // Every project with any failure is reported.
            Assert.Equal(new[] { missing, partly, empty, broken }, Gui.Get<List<string>>(form, "noCabinet"));
            // Only the project that still yielded a readable database is shown.
            Assert.Equal(new[] { partly }, Gui.Get<List<string>>(form, "_textBoxShow"));
            Gui.CloseMain(form);
        });
    }
}
