/*
 * These tests drive the main window Form_CabinetToScreen through the Gui helpers. Each test calls
 * Gui.NewFolder, then works inside Gui.Run, opening the window with Gui.ShowMain and ending with
 * Gui.CloseMain. They cover the first-start language choice and how it persists through the
 * SysInfo config, SetLan writing that config, the close question, the error notice shown for a
 * failing handler, and the manual menu.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Diagnostics;
using Nova.Runtime.Serialization;
using Nova.Windows.GetBoxesTopology;
using Xunit;

public class StartTests
{
    /// <summary>
    /// The button caption shows which language is active: "Browser" with the built-in texts and
    /// "Browse" once English applies.
    /// </summary>
    static string BrowseText(Form_CabinetToScreen form)
    {
        return Gui.Get<Button>(form, "button_Browser").Text;
    }

    [Fact]
    public void FirstStartIsBuiltInChinese_ChoosingEnglishAppliesItAndKeepsItForTheNextStart()
    {
        Gui.NewFolder();
        Gui.Run(() =>
        {
            Form_CabinetToScreen form = Gui.ShowMain();
            ToolStripMenuItem menu = Gui.Get<ToolStripMenuItem>(form, "ToolStripMenuItem_language");
            // The menu lists exactly two entries in this order, so index 0, clicked below, is
            // English.
            Assert.Equal(new[] { "English(en)", SysInfo.DEFAULT_LANGUAGE }, menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal("Browser", BrowseText(form));

            menu.DropDownItems[0].PerformClick();
            Assert.Equal("Browse", BrowseText(form));
            Assert.Equal("Screen Layout", Gui.All(form).First(c => c.Name == "groupBox_Screen").Text);
            // Gui.Answer runs the close, answers the single question with Yes and returns the
            // texts it saw, which are already in English.
            Assert.Equal(new[] { "Close the program?" }, Gui.Answer(() => form.Close(), Gui.Reply(DialogResult.Yes)));
            Gui.CloseMain(form);

            // Reopening reads the saved choice, so the window comes up in English and the menu
            // keeps only one entry.
            form = Gui.ShowMain();
            Assert.Equal("Browse", BrowseText(form));
            Assert.Single(Gui.Get<ToolStripMenuItem>(form, "ToolStripMenuItem_language").DropDownItems);
            Gui.CloseMain(form);
        });
    }

    [Fact]
    public void DashSStoresTheLanguageInTheConfigThatTheWindowReads()
    {
        Gui.NewFolder();
        SysInfo saved = new SysInfo();
        saved.language = "en";
        // The config is saved with "en" through the same XML DataAccessor the window loads, so
        // "zh-CN" read back later can only come from SetLan.
        new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Xml), SysInfo.StrFileName).SaveInfo(saved);

        // SetLan is private and static, so it is reached by reflection; given "_zh-CN", it is
        // expected to store the language without the underscore.
        typeof(SysInfo).Assembly.GetType("Nova.Windows.GetBoxesTopology.Program")
            .GetMethod("SetLan", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
            .Invoke(null, new object[] { "_zh-CN" });

        Gui.Run(() =>
        {
            Form_CabinetToScreen form = Gui.ShowMain();
            Assert.Equal("zh-CN", ((SysInfo)new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Xml), SysInfo.StrFileName).LoadInfo()).language);
            Assert.Equal("Browser", BrowseText(form));
            Gui.CloseMain(form);
        });
    }

    [Fact]
    public void AnsweringNoToTheCloseQuestionKeepsTheWindow()
    {
        Gui.NewFolder();
        Gui.Run(() =>
        {
            Form_CabinetToScreen form = Gui.ShowMain();
            Assert.Equal(new[] { "确认关闭软件？" }, Gui.Answer(() => form.Close(), Gui.Reply(DialogResult.No)));
            Assert.False(form.IsDisposed);
            Assert.True(form.Visible);
            Gui.CloseMain(form);
        });
    }

    [Fact]
    public void AnExceptionInTheUIShowsTheNoticeAndExitEndsWithoutTheCloseQuestion()
    {
        Gui.NewFolder();
        Gui.Run(() =>
        {
            Form_CabinetToScreen form = Gui.ShowMain();
            string shown = null;
            Gui.Get<Button>(form, "button_Delete").Click += (s, e) => { throw new InvalidOperationException("broken handler"); };
            // The handler added here throws, and enabling the button lets the click reach it.
            Gui.Get<Button>(form, "button_Delete").Enabled = true;
            var messages = Gui.Answer(() =>
            {
                Gui.MouseClick(Gui.Get<Button>(form, "button_Delete"));
                // The loop pumps messages at most 100 times for 50 each and stops as soon as the
                // window is disposed.
                for (int i = 0; i < 100 && !form.IsDisposed; i++) Gui.Pump(50);
            },
            Gui.Reply(DialogResult.OK),
            Gui.On<Form_ErrorNotice>(notice =>
            {
                shown = Gui.All(notice).OfType<TextBox>().First().Text;
                // Clicking the Abort button in the notice is expected to end the program.
                Gui.All(notice).OfType<Button>().First(b => b.DialogResult == DialogResult.Abort).PerformClick();
            }));
            Assert.True(form.IsDisposed);
            // Only the delete prompt appears, so exiting through the notice never asks the close
            // question.
            Assert.Equal(new[] { "请选择需要删除的数据库！" }, messages);
            Assert.Contains("System.InvalidOperationException: broken handler", shown);
            Assert.Contains(form.Text, shown);
            Assert.Contains("report1@mail.example", shown);
            Gui.CloseMain(form);
        });
    }

    [Fact]
    public void TheManualMenuDoesNothingWithoutTheManual()
    {
        Gui.NewFolder();
        Gui.Run(() =>
        {
            Form_CabinetToScreen form = Gui.ShowMain();
            // With no manual file present, the menu click must open no new form.
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "Documents/箱体转全屏使用说明书-V2.0.pdf")));
            int open = Application.OpenForms.Count;
            Gui.Get<ToolStripMenuItem>(form, "ToolStripMenuItem_Documents").PerformClick();
            // Pumping lets any queued work run before the open forms are counted again.
            Gui.Pump();
            Assert.Equal(open, Application.OpenForms.Count);
            Gui.CloseMain(form);
        });
    }
}
