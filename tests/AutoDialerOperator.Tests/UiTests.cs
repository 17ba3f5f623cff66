using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AutoDialerOperator.Data;
using Xunit;

public class UiTests
{
    private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

    [Fact]
    public void MainFormShowsTheWelcomePageThenTheProjectPageOfALoadedFile()
    {
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, ImageResources.GetOperationStartAudio());
        ContactData.SetAudioFile(null);
        using (MainForm form = new MainForm())
        {
            new MainPresenter().SetView(form);
            Assert.IsType<WelcomeView>(form.GetCurrentView());
            Assert.IsType<AudioFileBrowser>(form.GetCurrentView().GetPresenter());
            Assert.Equal(ImageResources.GetAppTitle(), form.Text);

            ContactData.SetAudioFile(path);

            Assert.IsType<DialerSettingsView>(form.GetCurrentView());
            Assert.IsType<ProjectPage>(form.GetCurrentView().GetPresenter());
            Assert.EndsWith(Path.GetFileName(path), form.Text);
        }
        File.Delete(path);
    }

    [Fact]
    public void ProjectPageShowsAnErrorForACheckedEmptyInput()
    {
        DialerSettingsView view = (DialerSettingsView)new ProjectPage().GetControl();
        Assert.False(view.GetInputEnabled());

        view.SetConfirmChecked(true);
        Assert.True(view.GetInputEnabled());
        Assert.NotEqual(string.Empty, view.GetInputError());

        view.SetInputText("input.txt");
        Assert.Equal(string.Empty, view.GetInputError());
    }

    [Fact]
    public void StartSoundIsShortSilentPcmWave()
    {
        byte[] wave = ImageResources.GetOperationStartAudio();
        BinaryReader reader = new BinaryReader(new MemoryStream(wave));
        Assert.Equal("RIFF", new string(reader.ReadChars(4)));
        reader.ReadInt32();
        Assert.Equal("WAVEfmt ", new string(reader.ReadChars(8)));
        reader.ReadInt32();
        Assert.Equal(1, reader.ReadInt16());
        Assert.Equal(1, reader.ReadInt16());
        Assert.Equal(8000, reader.ReadInt32());
        reader.ReadBytes(6);
        Assert.Equal(16, reader.ReadInt16());
        Assert.InRange(wave.Length, 45, 16044);
        for (int i = 44; i < wave.Length; i++)
        {
            Assert.Equal(0, wave[i]);
        }
    }

    [Fact]
    public void CallSettingsAreValidatedSavedAndShownAgain()
    {
        TaskData data = new TaskData();
        string error = null;
        using (DialerForm form = new DialerForm())
        {
            new DialerPresenter(data).SetView(form);
            form.Shown += delegate
            {
                form.SetActionsChecked(true);
                error = form.GetFileError();
                Assert.False(form.IsOkEnabled());
                form.SetFilePath("calls.log");
                form.SetRepeatCount(5);
                form.SetItems(new string[] { "100" });
                form.AcceptButton.PerformClick();
            };
            Assert.Equal(DialogResult.OK, form.ShowDialog());
        }
        Assert.NotEqual(string.Empty, error);

        using (DialerForm form = new DialerForm())
        {
            new DialerPresenter(data).SetView(form);
            Assert.True(form.IsActionsChecked());
            Assert.True(form.IsFilePanelEnabled());
            Assert.Equal("calls.log", form.GetFilePath());
            Assert.Equal(5, form.GetRepeatCount());
            Assert.Equal(new string[] { "100" }, form.GetItems());
        }
    }

    [Fact]
    public void MessageDialogShowsEachKindAndTheVersionRequest()
    {
        DialogView view = MessagePresenter.GetInstance().GetView();
        string[] seen = null;
        EventHandler record = delegate
        {
            if (view.Visible)
            {
                seen = new string[] { view.Text, view.GetMessage(), view.IsChecked().ToString() };
                view.BeginInvoke(new MethodInvoker(view.Close));
            }
        };
        view.VisibleChanged += record;

        MessagePresenter.ShowMessage(DialogKind.Error, "failure", null);
        Assert.Equal(new string[] { ImageResources.GetAboutAddTrainingTitle(), "failure", bool.TrueString }, seen);

        new SerialNumberPresenter().Show(null);
        Assert.Equal(new string[] { ImageResources.GetAboutSnProductTitle(), Program.GetVersionTitle(), bool.FalseString }, seen);
        view.VisibleChanged -= record;
    }

    [Fact]
    public void TrayMenuItemsHideAndShowTheMainWindowAsWired()
    {
        using (MainForm form = new MainForm())
        {
            MethodInfo setMainForm = typeof(Program).GetMethod("SetMainForm", Hidden);
            setMainForm.Invoke(null, new object[] { form });
            TrayController tray = new TrayController();
            object icon = typeof(TrayController).GetField("icon", Hidden).GetValue(tray);
            ToolStripMenuItem show = (ToolStripMenuItem)typeof(AppIcon).GetField("showToolStripMenuItem", Hidden).GetValue(icon);
            ToolStripMenuItem exit = (ToolStripMenuItem)typeof(AppIcon).GetField("exitToolStripMenuItem", Hidden).GetValue(icon);
            form.Show();

            show.PerformClick();
            Assert.False(form.Visible);
            exit.PerformClick();
            Assert.True(form.Visible);
            tray.Shutdown();
            setMainForm.Invoke(null, new object[] { null });
        }
    }
}
