using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using AutoDialerOperator.Data;
using Xunit;

[Collection("Dialer")]
public class ListPageTests
{
    internal static MainPresenter main;

    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "list-" + Guid.NewGuid().ToString("N"))).FullName;

    [Fact]
    public void ImportAddsTheUsableRowsOnceEachAndEnablesStart()
    {
        CallListPresenter page = Open(Csv(",Nobody\n"));
        Assert.False(View(page).StartEnabled);

        Answer(FileName(Csv("Number,Name\n555 0101,Ann\n5550102,Bob\n,Nobody\n555-0101,Ann again\n5550103,Cid\n5550104,Dee\n")), Preview(2, true, true));
        page.ImportFromFile();

        Assert.Equal(new[] { "|Nobody", "5550101|Ann", "5550102|Bob", "5550103|Cid", "5550104|Dee" }, Rows());
        Assert.True(View(page).StartEnabled);
    }

    [Fact]
    public void CancelInEitherDialogLeavesTheList()
    {
        CallListPresenter page = Open(Csv("1,A\n2,B\n"));
        string file = Csv("3,C\n");

        Answer(Cancel);
        Assert.Throws<OperationCanceledException>(() => page.ImportFromFile());
        Answer(FileName(file), Cancel);
        Assert.Throws<OperationCanceledException>(() => page.ImportFromFile());

        Assert.Equal(new[] { "1|A", "2|B" }, Rows());
    }

    [Fact]
    public void ImportSkipsNumbersAlreadyInTheListWhenAsked()
    {
        string file = Csv("1,A\n2,B\n");
        CallListPresenter page = Open(file);

        Answer(FileName(file), Preview(1, true, true));
        page.ImportFromFile();
        Assert.Equal(new[] { "1|A", "2|B" }, Rows());

        Answer(FileName(file), Preview(1, false, true));
        page.ImportFromFile();
        Assert.Equal(4, Rows().Length);
    }

    [Fact]
    public void SavedListImportsBack()
    {
        CallListPresenter page = Open(Csv("1,\"Doe, \"\"J\"\"\"\n2,B\n"));
        string saved = Path.Combine(dir, "saved.csv");

        Answer(FileName(saved));
        page.SaveToFile();
        page.LoadRows(new string[0][]);
        Answer(FileName(saved), Preview(1, true, true));
        page.ImportFromFile();

        Assert.Equal(new[] { "1|Doe, \"J\"", "2|B" }, Rows());
    }

    [Fact]
    public void CommandLineLoadReplacesTheList()
    {
        Open(Csv("1,A\n2,B\n3,C\n"));
        Open(Csv("7,G\n"));

        Assert.Equal(new[] { "7|G" }, Rows());
    }

    [Theory]
    [InlineData(DataGridViewSelectionMode.RowHeaderSelect)]
    [InlineData(DataGridViewSelectionMode.FullRowSelect)]
    public void DeleteKeyRemovesTheSelectedRows(DataGridViewSelectionMode mode)
    {
        CallListPresenter page = Open(Csv("1,A\n2,B\n3,C\n4,D\n"));
        ContactGrid grid = View(page).Controls.OfType<ContactGrid>().Single();

        grid.SelectionMode = mode;
        grid.ClearSelection();
        grid.Rows[1].Selected = true;
        grid.Rows[2].Selected = true;
        Message key = Message.Create(grid.Handle, 0x100, (IntPtr)(int)Keys.Delete, IntPtr.Zero);
        typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { key });

        Assert.Equal(new[] { "1|A", "4|D" }, Rows());
    }

    [Fact]
    public void PreviewWithNoHeadersShowsNoRows()
    {
        using (CsvImportForm preview = new CsvImportForm())
        {
            preview.ResetGrid(3, null);

            Assert.Equal(0, All(preview).OfType<DataGridView>().Single().Rows.Count);
        }
    }

    [Fact]
    public void EditingANumberEnablesStartAlsoOnANewDocument()
    {
        CallListPresenter page = Open(Csv(""));
        ContactData.SetAudioFile(Path.Combine(dir, "greeting.wav"));
        ContactRow row = ContactData.Default.NewTaskRow();
        ContactData.Default.Rows.Add(row);
        row.HeaderPhoneNumber = " ";
        Assert.False(View(page).StartEnabled);

        row.HeaderPhoneNumber = "555";

        Assert.True(View(page).StartEnabled);
    }

    [Fact]
    public void HelpFileIsShippedWhereTheStoreNamesIt()
    {
        Assert.True(File.Exists(new SettingsStore().GetHelpFilePath()));
    }

    [Fact]
    public void DispositionsGoToEveryRowOfTheNumberAndAreResetBeforeARun()
    {
        Open(Csv("1,A\n2,B\n1,C\n"));
        SettingsStore store = new SettingsStore();

        store.UpdatePhoneDisposition(null, "1", ResultStatus.CompletedRejected, "A", DateTime.Now);
        Assert.Equal(new[] { "CompletedRejected", null, "CompletedRejected" }, ContactData.Default.Select(r => r.HeaderDisposition));

        store.ResetRecordState();
        Assert.All(ContactData.Default, r => Assert.Null(r.HeaderDisposition));
    }

    [Fact]
    public void ListAndLoggingSettingsSurviveSerialization()
    {
        TaskData data = new TaskData();
        ContactRow row = data.NewTaskRow();
        row.HeaderPhoneNumber = "555";
        row.HeaderName = "Ann";
        data.Rows.Add(row);
        data.GetLoggingEntity().FileName = "run.log";

        BinaryFormatter formatter = new BinaryFormatter();
        MemoryStream stream = new MemoryStream();
        formatter.Serialize(stream, data);
        stream.Position = 0;
        TaskData copy = (TaskData)formatter.Deserialize(stream);

        Assert.Equal("555|Ann", copy.GetTaskRow(0).HeaderPhoneNumber + "|" + copy.GetTaskRow(0).HeaderName);
        Assert.Equal("run.log", copy.GetLoggingEntity().FileName);
    }

    [Fact]
    public void StoredValueOfAnotherTypeOrMissingGivesTheDefault()
    {
        SerializationInfo info = new SerializationInfo(typeof(TaskData), new FormatterConverter());
        info.AddValue("n", "text");

        Assert.Equal(7, SessionManager.Get(info, "n", 7));
        Assert.Equal("x", SessionManager.Get(info, "missing", "x"));
    }

    [Theory]
    [InlineData("+1 (555) 010-99", "+155501099")]
    [InlineData("sip:ann.lee@host", "sip:ann.lee@host")]
    [InlineData("--", "--")]
    public void FormatPhoneNumberDropsSeparatorsOfDialableNumbersOnly(string number, string expected)
    {
        Assert.Equal(expected, SessionManager.FormatPhoneNumber(number));
    }

    string Csv(string text)
    {
        string path = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".csv");
        File.WriteAllText(path, text);
        return path;
    }

    static string[] Rows()
    {
        return ContactData.Default.Select(r => r.HeaderPhoneNumber + "|" + r.HeaderName).ToArray();
    }

    static EntryListView View(CallListPresenter page)
    {
        return page.GetView();
    }

    internal static CallListPresenter Open(string path)
    {
        if (main == null || main.GetView() != Program.GetMainForm())
        {
            if (main != null)
                main.GetView().Hide();
            typeof(Program).GetMethod("SetMainForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { new MainForm() });
            main = new MainPresenter();
            main.SetView(Program.GetMainForm());
            Program.GetMainForm().Show();
        }
        main.LoadPageData(path, false);
        return (CallListPresenter)Program.GetMainForm().GetContentPanel().Controls.OfType<EntryListView>().Single().GetPresenter();
    }

    static void Cancel(Form dialog)
    {
        dialog.DialogResult = DialogResult.Cancel;
    }

    static Action<Form> FileName(string path)
    {
        return dialog =>
        {
            All(dialog).OfType<ComboBox>().First(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((IButtonControl)dialog.AcceptButton).PerformClick();
        };
    }

    static Action<Form> Preview(int startRow, bool skipDuplicates, bool names)
    {
        return dialog =>
        {
            ((NumericUpDown)dialog.Controls["orderCodeRepeatNumericUpDown"]).Value = startRow;
            ((CheckBox)dialog.Controls["columnsRangeCheckBox"]).Checked = skipDuplicates;
            ((CheckBox)dialog.Controls["verificationCodeCheckBox"]).Checked = names;
            ((NumericUpDown)dialog.Controls["columnsNumericUpDown"]).Value = 2;
            dialog.DialogResult = DialogResult.OK;
        };
    }

    /// <summary>Answers the next modal dialogs in turn, from the message loop they run.</summary>
    static void Answer(params Action<Form>[] steps)
    {
        Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
        Form last = null;
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null || dialog == last)
                return;
            last = dialog;
            if (queue.Count <= 1)
                timer.Dispose();
            queue.Dequeue()(dialog);
        };
        timer.Start();
    }

    static IEnumerable<Control> All(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control child in All(c))
                yield return child;
        }
    }
}
