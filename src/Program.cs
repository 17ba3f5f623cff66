/*
 * Starts the WinForms dialer and shuts it down. Main builds the main form, returns early when
 * InstanceChecker reports another instance, and otherwise shows the splash, wires the presenter
 * and tray, and applies the command-line options. It then runs the message loop and releases the
 * audio, device monitor, log and tray once the loop ends. ParseArguments and IsTrue turn key=value
 * arguments into a lowercase dictionary and boolean switches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using AutoDialerOperator;
using Voice2Phone.Library.Helpers;

internal static class Program
{
    private static TrayController trayController;
    private static MainForm mainForm;
    private static bool exitAfterRun;

    /// <summary>
    /// Access the main form from within the same app domain
    /// </summary>
    public static MainForm GetMainForm()
    {
        return mainForm;
    }

    private static void SetMainForm(MainForm value)
    {
        mainForm = value;
    }

    public static bool IsExitAfterRun()
    {
        return exitAfterRun;
    }

    private static void SetExitAfterRun(bool value)
    {
        exitAfterRun = value;
    }

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    private static void Main(string[] args)
    {
        // Registered first, so failures during the rest of startup reach the error dialog. The
        // handler shows it over the main form.
        AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
           
        // Loads main form
        SetMainForm(new MainForm());

        if (InstanceChecker.Instance.Check(Constants.InstanceName, GetMainForm(), 1))
            return;

        SplashPresenter splash = new SplashPresenter();
        splash.RunSplashLoop();

        MainPresenter presenter = new MainPresenter();
        presenter.SetView(GetMainForm());

        trayController = new TrayController();

        try
        {
            var passedArgs = ParseArguments(args);
            // Null means no arguments were given. The server key is then never required, and
            // startup continues with defaults.
            if (passedArgs != null)
            {
                if (!passedArgs.ContainsKey(Constants.ServerKey))
                    throw new ApplicationException(ImageResources.NoServerKeyDefined);

                ContactData.SetServerKey(passedArgs[Constants.ServerKey]);

                // Taken from the DisableCredentialProvider switch; exitAfterRun is taken from the
                // DisableUpdatesCheck switch.
                var disableSettings = IsTrue(passedArgs, Constants.DisableCredentialProvider);
                SetExitAfterRun(IsTrue(passedArgs, Constants.DisableUpdatesCheck));

                // The page data is loaded only when either option is present. A missing trial key
                // is passed as an empty string.
                if(passedArgs.ContainsKey(Constants.DisableCredentialProvider) || passedArgs.ContainsKey(Constants.EntryTrialKey))
                {
                    presenter.LoadPageData(passedArgs.ContainsKey(Constants.EntryTrialKey) ? passedArgs[Constants.EntryTrialKey] : string.Empty, disableSettings);
                }
            }
        }
        catch (Exception ex)
        {
            // A duplicate argument key also ends up here, because Dictionary.Add throws on it.
            MessageBox.Show(ex.Message, ImageResources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Blocks until the main form closes. The cleanup below runs only after that.
        Application.Run((Form)presenter.GetView());

        AudioSession.GetInstance().ReleaseAll();

        // The monitor is stopped only if a current device exists and has one.
        if (CallEngine.GetInstance().GetCurrentDevice() != null && CallEngine.GetInstance().GetCurrentDevice().GetMonitor() != null)
            CallEngine.GetInstance().GetCurrentDevice().GetMonitor().Stop();

        Logger.Write(string.Empty);

        if (trayController != null)
            trayController.Shutdown();
    }

    public static string GetVersionTitle()
    {
        return string.Format(ImageResources.AboutAppStart, ImageResources.ProductName, Assembly.GetExecutingAssembly().GetName().Version);
    }

    static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        string exStr = (e == null || e.ExceptionObject == null) ? string.Empty : e.ExceptionObject.ToString();
        MessagePresenter.ShowMessage(DialogKind.Error, exStr, GetMainForm());
    }

    /// <summary>
    /// If value associated with the key is empty, default to true
    /// Else use Booleanparse
    /// </summary>
    /// <param name="dict">Dictionary</param>
    /// <param name="key">Key</param>
    /// <returns>True or false</returns>
    static bool IsTrue(Dictionary<string, string> dict, string key)
    {
        var result = false;
        if (dict.ContainsKey(key))
        {
            // This situation would occur if in the command line did not provide
            // an = sign
            if (string.IsNullOrEmpty(dict[key]))
                result = true;
            else
                bool.TryParse(dict[key], out result);
        }
        return result;        
    }

    /// <summary>
    /// Store string values in the passed dictionary based on the arguments
    /// </summary>
    static Dictionary<string, string> ParseArguments(string[] args)
    {
        if (args == null || args.Length == 0) return null;

        var passedArgs = new Dictionary<string, string>();
        // Store passed argument to a dictionay
        foreach (var item in args)
        {
            // Only the text before the first '=' and the text between the first and second '=' are
            // used; a=b=c gives key a and value b.
            var values = item.Split('=');
            if (values != null && values.Length > 0)
            {
                //if there is only string and we expect that to be the keyname
                if (args.Length == 1 &&  values.Length == 1)
                {
                    passedArgs.Add(Constants.ServerKey, values[0].Trim().ToLower());
                }
                else
                    passedArgs.Add(values[0].Trim().ToLower(),
                                   (values.Length > 1) ? values[1].Trim().ToLower() : string.Empty);
            }
        }

        return passedArgs;
    }
}
