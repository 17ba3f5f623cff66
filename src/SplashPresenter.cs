using System;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Presenter logic for a splash screen
/// </summary>
sealed class SplashPresenter : ViewPresenter<SplashView>
{
    bool finished;

    public SplashPresenter()
    {
        this.SetView(new SplashView());

        this.GetView().SetStatusText(ImageResources.GetProductName());
        this.GetView().SetProgressRange(0, 3000);

        ThreadPool.QueueUserWorkItem(RunAppPresenter, this);
    }

    public void RunSplashLoop()
    {
        //show our splash screen
        this.GetView().Show();


        //set the progress bar
        for (int i = 0; i < 3000; ++i)
        {
            //check whether need to shorten the waiting process of screen splash progress bar
            //if the value of ref'finished' is equal to 'true', then the 'finished' is decided in the method RunAppPresenter
            if (this.finished)
            {
                if (this.GetView().GetProgressValue() == 3000)
                {
                    break;
                }
                i += 50;
            }

            this.GetView().SetProgressValue(Math.Min(i, 3000));
            Application.DoEvents();
            Thread.Sleep(15); //= how long does the screen splash appear: approx. 45 sec
        }

        this.GetView().Dispose();
    }

    void RunAppPresenter(object sender)
    {
        LicenseValidator.CheckTrial();
        if (LicenseValidator.IsLicensed())
            LicenseValidator.RefreshNetworkAllowance();

        this.finished = true;
    }
}
