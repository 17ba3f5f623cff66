// Stands in for the licensing server the program asks (Services/Application.asmx AllowLaunch,
// Services/Credential.aspx, Services/License.aspx). It always refuses: launch is not allowed, no
// key is registered, and every licence request gets a refusing status.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace LicenseServer
{
    public sealed class RefusingLicenseServer : IDisposable
    {
        /// <summary>The status every licence request gets.</summary>
        public const string RefusalStatus = "DEMO_MODE_IS_DISABLED";

        private const string AllowLaunchAnswer =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
            "<AllowLaunchResponse xmlns=\"http://tempuri.org/\"><AllowLaunchResult>false</AllowLaunchResult></AllowLaunchResponse>" +
            "</soap:Body></soap:Envelope>";

        private const string CredentialAnswer =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><Activation><Result>NotRegistered</Result><Quota>0</Quota><Used>0</Used></Activation>";

        private const string LicenseAnswer =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><Result Status=\"" + RefusalStatus + "\" />";

        private readonly HttpListener listener = new HttpListener();

        /// <summary>Starts listening on 127.0.0.1 at the given port.</summary>
        public RefusingLicenseServer(int port)
        {
            this.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            this.listener.Start();
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            this.listener.Close();
        }

        private void Serve()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Answer(context); });
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            try
            {
                string path = context.Request.Url.AbsolutePath.ToLowerInvariant();
                string answer = null;
                if (path.EndsWith("/services/application.asmx"))
                    answer = AllowLaunchAnswer;
                else if (path.EndsWith("/services/credential.aspx"))
                    answer = CredentialAnswer;
                else if (path.EndsWith("/services/license.aspx"))
                    answer = LicenseAnswer;
                Console.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.RawUrl, answer == null ? "404" : "refused");

                context.Request.InputStream.CopyTo(System.IO.Stream.Null);
                if (answer == null)
                {
                    context.Response.StatusCode = 404;
                }
                else
                {
                    byte[] body = Encoding.UTF8.GetBytes(answer);
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                context.Response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
            }
        }

        /// <summary>LicenseServer.exe PORT: serves until Enter is pressed or the process ends.</summary>
        public static void Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: LicenseServer.exe PORT");
                Environment.Exit(2);
                return;
            }
            using (new RefusingLicenseServer(port))
            {
                Console.WriteLine("Refusing licence server on http://127.0.0.1:{0}/", port);
                if (Console.In.ReadLine() == null)
                    Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
