/*
 * Downloads one file from a URL to a local path, shows the path and a progress bar, and ends the
 * form through DialogResult when the download finishes. Load clears any old file and starts an
 * asynchronous WebClient download, and the two WebClient events then move the bar and set the
 * result.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.IO;
using System.Windows.Forms;

namespace PrintControl
{
    public partial class DownFileForm : Form
    {
        private string fileName = "";
        private string down_url = "";

        public DownFileForm()
        {
            InitializeComponent();
        }

        public DownFileForm(string _fileName,string _down_url)
        {
            fileName = _fileName;
            down_url = _down_url;
            InitializeComponent();
        }

        private void DownFileForm_Load(object sender, EventArgs e)
        {
            lb_fileName.Text = fileName;
            WebClient client = new WebClient();
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
            client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(client_DownloadFileCompleted);
            // The same fileName is both the label text and the local save path.
            string strFileUrl = fileName;
            if (File.Exists(strFileUrl))
            {
                File.Delete(strFileUrl);
            }
            prog.Value = 0;
            prog.Maximum = 100;
            client.DownloadFileAsync(new Uri(down_url), strFileUrl);
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // OK only when the download neither failed nor was cancelled; anything else yields
            // Cancel.
            this.DialogResult = (e.Error == null && !e.Cancelled) ? DialogResult.OK : DialogResult.Cancel;
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            prog.Value = e.ProgressPercentage;
        }
    }
}
