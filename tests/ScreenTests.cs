/*
 * Checks the screen panel from grid setup to the written file, the ComputeLayout arithmetic, the
 * set-cabinet dialog's checks, the number text box and the language reader. Cabinet and Blank
 * build positions directly, while SetId and SetBlank fill in and confirm the set-cabinet dialog.
 * DoubleClick opens that dialog on one cell and returns the messages shown while the given answers
 * run. Place writes the bytes a cabinet is expected to occupy in a row-major screen, so expected
 * files can be built by hand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using Nova.Database;
using Nova.Resource.Language;
using Nova.Windows.GetBoxesTopology;
using Xunit;

public class ScreenTests
{
    static OneConvertInfo Cabinet(string file, string id, long rows, long cols)
    {
        return new OneConvertInfo { FilePath = file, CabinetID = id, PixelRows = rows, PixelCols = cols };
    }

    static OneConvertInfo Blank(long rows, long cols)
    {
        return new OneConvertInfo { IsBlank = true, PixelRows = rows, PixelCols = cols };
    }

    static Func<Form, bool> SetId(string id)
    {
        return Gui.On<Form_SetCabinetID>(f =>
        {
            Gui.All(f).First(c => c.Name == "textBox_ID").Text = id;
            Gui.All(f).OfType<Button>().First(b => b.Name == "button_OK").PerformClick();
        });
    }

    static Func<Form, bool> SetBlank(object rows, object cols)
    {
        return Gui.On<Form_SetCabinetID>(f =>
        {
            Gui.All(f).OfType<CheckBox>().First().Checked = true;
            Gui.All(f).First(c => c.Name == "textBox_BlankRows").Text = rows.ToString();
            Gui.All(f).First(c => c.Name == "textBox_BlankCols").Text = cols.ToString();
            Gui.All(f).OfType<Button>().First(b => b.Name == "button_OK").PerformClick();
        });
    }

    /// <summary>
    /// Steps answer dialogs in order, so one double-click can run through several refused entries
    /// before its last answer.
    /// </summary>
    static List<string> DoubleClick(UI_CabToScreen panel, int row, int col, params Func<Form, bool>[] steps)
    {
        return Gui.Answer(() => Gui.Call(panel, "dataGridView_Screen_CellDoubleClick", panel, new DataGridViewCellEventArgs(col, row)), steps);
    }

    /// <summary>Puts a cabinet's coefficients (counting up from seed) into a screen at a position.</summary>
    static void Place(byte[] screen, int screenCols, int startRow, int startCol, int rows, int cols, int seed)
    {
        // Uses row-major indexing: in a 9-column screen, a 2x3 cabinet starting at 2,3 puts its
        // byte (1,2) at index (2+1)*9+3+2 = 32, holding seed+1*3+2.
        for (int r = 0; r < rows; r++)
            for (int c = 0; c < cols; c++)
                screen[(startRow + r) * screenCols + startCol + c] = (byte)(seed + r * cols + c);
    }

    static UI_CabToScreen LoadedPanel(Form_CabinetToScreen form, params string[] files)
    {
        Gui.Answer(() => Gui.Call(form, "button_Browser_Click", form, EventArgs.Empty), Gui.ChooseFiles(files));
        return Gui.Get<UI_CabToScreen>(form, "uI_CabToScreen1");
    }

    [Fact]
    public void ALaidOutScreenWithARepeatedIdAndABlankConvertsToOneFile()
    {
        string dir = Gui.NewFolder();
        // Both databases hold an S cabinet, so picking S brings up the repeat chooser; each
        // cabinet's bytes count up from the last number given.
        string a = Gui.CabinetDb(dir, "a.db", "A1", 2, 3, 10, "S", 2, 3, 50);
        string b = Gui.CabinetDb(dir, "b.db", "B1", 3, 3, 100, "S", 2, 3, 150);
        string output = Path.Combine(dir, "Full.db");
        Gui.Run(() =>
        {
            Form_CabinetToScreen form = Gui.ShowMain();
            UI_CabToScreen panel = LoadedPanel(form, a, b);
            Gui.All(panel).First(c => c.Name == "textBox_Rows").Text = "2";
            Gui.All(panel).First(c => c.Name == "textBox_Cols").Text = "3";
            Gui.Call(panel, "button_SetScreen_Click", panel, EventArgs.Empty);

            DoubleClick(panel, 0, 0, SetId("A1"));
            // Choosing index 1 takes S from b.db, whose bytes start at 150.
            DoubleClick(panel, 0, 1, SetId("S"), Gui.On<Form_Repeat>(f =>
            {
                ListBox list = Gui.All(f).OfType<ListBox>().First();
                Assert.Equal(new[] { a, b }, list.Items.Cast<string>());
                list.SelectedIndex = 1;
                Gui.All(f).OfType<Button>().First(x => x.Name == "button_OK").PerformClick();
            }));
            // A 0x0 blank away from the top-left needs a confirmation, and it then takes the 2x3
            // size of the S to its left.
            Assert.Equal(new[] { "留空行数为 0 ,留空列数为 0?" }, DoubleClick(panel, 0, 2, SetBlank(0, 0), Gui.Reply(DialogResult.Yes)));
            DoubleClick(panel, 1, 0, SetId("B1"));
            DoubleClick(panel, 1, 1, SetId("A1"));
            // Converting with the last cell unset names it as row 2, column 3.
            Assert.Equal(new[] { "第2行第3列的位置尚未设置！" }, Gui.Answer(() => Gui.Call(panel, "button_Convert_Click", panel, EventArgs.Empty),
                Gui.Reply(DialogResult.OK)));
            DoubleClick(panel, 1, 2, SetId("B1"));

            DataGridView grid = Gui.All(panel).OfType<DataGridView>().First();
            Assert.Equal("留空 0x0", grid.Rows[0].Cells[2].Value);
            Assert.Equal(new[] { "转换成功！" }, Gui.Answer(() => Gui.Call(panel, "button_Convert_Click", panel, EventArgs.Empty),
                Gui.ChooseFiles(output), Gui.Reply(DialogResult.OK)));
            Gui.CloseMain(form);
        });

        // Grid row 0 is 2 pixels tall and grid row 1 starts at pixel row 2. B1's 3 rows reach row
        // 4, so the screen is 5x9, and the blank's 2x3 rectangle at columns 6 to 8 stays zero.
        var screen = Gui.ReadScreen(output);
        byte[] expected = new byte[5 * 9];
        Place(expected, 9, 0, 0, 2, 3, 10);   // A1
        Place(expected, 9, 0, 3, 2, 3, 150);  // S from b.db
        Place(expected, 9, 2, 0, 3, 3, 100);  // B1
        Place(expected, 9, 2, 3, 2, 3, 10);   // A1
        Place(expected, 9, 2, 6, 3, 3, 100);  // B1 below the blank
        // The file carries the output name without its extension, followed by the pixel rows and
        // columns.
        Assert.Equal("Full", screen.Item1);
        Assert.Equal(5, screen.Item2);
        Assert.Equal(9, screen.Item3);
        Assert.Equal(expected, screen.Item4);
    }

    [Fact]
    public void SetCabinetRefusesAnEmptyOrUnknownIdAndBlanksOfAnEmptyCountOneZeroSideOrZeroAtTheTopLeft()
    {
        string dir = Gui.NewFolder();
        string a = Gui.CabinetDb(dir, "a.db", "A1", 2, 3, 10);
        Gui.Run(() =>
        {
            Form_CabinetToScreen form = Gui.ShowMain();
            UI_CabToScreen panel = LoadedPanel(form, a);
            Gui.Call(panel, "button_SetScreen_Click", panel, EventArgs.Empty);

            // Each refused entry shows a message and leaves the dialog open; the OK reply closes
            // that message, and the final Cancel closes the dialog.
            List<string> messages = DoubleClick(panel, 0, 0,
                SetId(" "), Gui.Reply(DialogResult.OK),
                SetId("A2"), Gui.Reply(DialogResult.OK),
                SetBlank("", 3), Gui.Reply(DialogResult.OK),
                SetBlank(0, 3), Gui.Reply(DialogResult.OK),
                SetBlank(2, 0), Gui.Reply(DialogResult.OK),
                SetBlank(0, 0), Gui.Reply(DialogResult.OK),
                Gui.On<Form_SetCabinetID>(f => Gui.All(f).OfType<Button>().First(b => b.Name == "button_Cancel").PerformClick()));
            Assert.Equal(new[] { "请输入箱体ID！", "该箱体不存在！", "留空位置的行数与列数不合理，请重新设置！", "留空位置的行数与列数不合理，请重新设置！",
                "留空位置的行数与列数不合理，请重新设置！", "左上角的第一个箱体不允许留空行数和列数为0！" }, messages);
            // Because the dialog was cancelled, the top-left cell stays unset.
            Assert.Null(Gui.All(panel).OfType<DataGridView>().First().Rows[0].Cells[0].Tag);
            Gui.CloseMain(form);
        });
    }

    [Fact]
    public void LayoutAddsSizesAlongRowsAndColumnsAndAZeroBlankTakesThePositionBefore()
    {
        OneConvertInfo[,] screen =
        {
            { Cabinet("a", "A", 4, 5), Blank(0, 0), Cabinet("a", "B", 2, 2) },
            { Blank(0, 0), Blank(3, 1), Cabinet("a", "C", 1, 6) },
        };
        UI_CabToScreen.ComputeLayout(screen);
        Func<OneConvertInfo, long[]> bounds = i => new[] { i.StartRow, i.StartCol, i.EndRow, i.EndCol };
        // A spans rows 0-3 and columns 0-4, the first blank copies A's 4x5 from the left into
        // columns 5-9, and B starts at column 10. In grid row 1, the zero blank in column 0 copies
        // A from above into rows 4-7. The 3x1 blank keeps its size at column 5, under the first
        // blank, and C starts right under B at row 2.
        Assert.Equal(new long[] { 0, 0, 3, 4 }, bounds(screen[0, 0]));
        Assert.Equal(new long[] { 0, 5, 3, 9 }, bounds(screen[0, 1]));   // as A, left of it
        Assert.Equal(new long[] { 0, 10, 1, 11 }, bounds(screen[0, 2]));
        Assert.Equal(new long[] { 4, 0, 7, 4 }, bounds(screen[1, 0]));   // first column: as A, above it
        Assert.Equal(new long[] { 4, 5, 6, 5 }, bounds(screen[1, 1]));
        Assert.Equal(new long[] { 2, 6, 2, 11 }, bounds(screen[1, 2]));
    }

    [Fact]
    public void ConversionCopiesEachCabinetIntoItsRectangleAndLeavesBlanksZero()
    {
        string dir = Gui.NewFolder();
        string a = Gui.CabinetDb(dir, "a.db", "A", 2, 2, 1, "B", 1, 2, 7);
        OneConvertInfo[,] screen = { { Cabinet(a, "A", 2, 2), Blank(2, 1), Cabinet(a, "B", 1, 2) } };
        UI_CabToScreen.ComputeLayout(screen);
        string output = Path.Combine(dir, "Out.db");

        // The layout is a 2x5 screen: A in columns 0-1, the 2x1 blank in column 2, and B in
        // columns 3-4 of row 0 only, so row 1 keeps zeros under B.
        Assert.Equal(CabinetDBOperateResType.OperateSuccessful, new CabinetScreenAccessor().ConvertToScreen(screen.Cast<OneConvertInfo>().ToList(), output));
        var file = Gui.ReadScreen(output);
        Assert.Equal(2, file.Item2);
        Assert.Equal(5, file.Item3);
        Assert.Equal(new byte[] { 1, 2, 0, 7, 8, 3, 4, 0, 0, 0 }, file.Item4);

        // An ID absent from the database makes the whole conversion fail.
        screen[0, 2].CabinetID = "Z";
        Assert.NotEqual(CabinetDBOperateResType.OperateSuccessful, new CabinetScreenAccessor().ConvertToScreen(screen.Cast<OneConvertInfo>().ToList(), output));
    }

    [Fact]
    public void NumberBoxesTakeDecimalsOnlyUpToTheirCapacity()
    {
        // Returns whether the box swallowed the key typed at the end of the given text.
        Func<FloatNumberTextbox, string, char, bool> refused = (box, text, key) =>
        {
            box.Text = text;
            box.SelectionStart = text.Length;
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            Gui.Call(box, "OnKeyPress", e);
            return e.Handled;
        };
        FloatNumberTextbox whole = new FloatNumberTextbox();
        FloatNumberTextbox two = new FloatNumberTextbox { DecimalDigitCapacity = 2 };
        // With the default capacity, digits and backspace pass but a point does not; with capacity
        // 2 the box takes one point and at most two decimals.
        Assert.False(refused(whole, "1", '5'));
        Assert.True(refused(whole, "1", '.'));
        Assert.True(refused(whole, "1", 'a'));
        Assert.False(refused(whole, "1", '\b'));
        Assert.False(refused(two, "1", '.'));
        Assert.True(refused(two, "1.", '.'));
        Assert.False(refused(two, "1.2", '3'));
        Assert.True(refused(two, "1.23", '4'));
    }

    [Fact]
    public void AMissingLanguageFileChangesNothingAndGivesAnEmptyTable()
    {
        Hashtable table;
        // A missing resource file gives an empty table, so callers keep their default strings.
        MultiLanguageUtils.ReadLanguageResource("/nonexistent/x.resources", "Form_CabinetToScreen_String", out table);
        Assert.Empty(table);
        MultiLanguageUtils.ReadLanguageResource(Gui.English, "Form_SetCabinetID_String", out table);
        // Keys in the table are lower case.
        Assert.Equal("Please enter a cabinet ID!", table["str_inputid"]);
        Assert.Equal("Blank rows: ", table["str_confirmrows"]);
        Label label = new Label { Name = "label_ID", Text = "箱体ID" };
        // An empty language path leaves the control's text unchanged.
        MultiLanguageUtils.UpdateLanguage("", label);
        Assert.Equal("箱体ID", label.Text);
    }
}
