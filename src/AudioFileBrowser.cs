using System;
using System.Windows.Forms;

/// <summary>
/// 音声ファイルを選択するプレゼンター。
/// </summary>
internal sealed class AudioFileBrowser : PresenterBase<WelcomeView>
{
    /// <summary>
    /// 新しいインスタンスを初期化する。
    /// </summary>
    public AudioFileBrowser()
    {
    }

    /// <summary>
    /// 表示するビューの型。
    /// </summary>
    public override Type ViewType
    {
        get { return typeof(WelcomeView); }
    }

    /// <summary>
    /// 読み込まれると実行される。
    /// </summary>
    protected override void OnLoad()
    {
        base.OnLoad();
        SetInitialized(true);
    }

    /// <summary>
    /// 音声ファイルを選択させ、選んだファイルを設定する。
    /// </summary>
    public void BrowseAudioFile()
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            dialog.Filter = ImageResources.GetAudioFileFilter();
            if (DialogResult.OK != dialog.ShowDialog())
            {
                throw new OperationCanceledException();
            }

            ContactData.SetAudioFile(dialog.FileName);
        }
    }
}
