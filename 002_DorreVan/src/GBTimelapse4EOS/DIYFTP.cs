using System;
using System.Net;
using System.IO;

namespace Ftp
{
    class FtpClient
    {
        public string UserName;
        public string Password;
        public string Host;
        public int Port;

        private string hostFolder;
        public string HostFolder { get { return this.hostFolder; }
            set
            {
                this.hostFolder = value;
                this.hostFolder = this.hostFolder.Replace("//", "/");
                if (this.hostFolder.StartsWith("/")) this.hostFolder = this.hostFolder.Remove(0, 1);
                if (this.hostFolder.EndsWith("/")) this.hostFolder = this.hostFolder.Remove(this.hostFolder.Length - 1);
            }

        }

        public FtpClient()
        {
            this.UserName = "username";
            this.Password = "password";
            this.Port = 21;
            this.Host = "192.168.0.1";
            this.HostFolder = "";
        }

        public FtpClient(string n, string e, int f, string g)
        {
            this.UserName = n;
            this.Password = e;
            this.Host = g;
            this.Port = f;
        }

        Uri BuildUri(string e)
        {
            string f = this.HostFolder + "/" + e;

            f = f.Replace("//", "/");
            f = f.Replace("//", "/");
            f = f.Replace("//", "/");
            if (f.StartsWith("/")) f = f.Remove(0, 1);
            if (f.EndsWith("/")) f = f.Remove(f.Length - 1);

            return new Uri(string.Format("ftp://{0}:{1}/{2}", this.Host, Port, f));
            
        }

        public byte[] DownloadBytes(string e)
        {
            WebClient f = new WebClient();

            f.Credentials = new NetworkCredential(UserName, Password);

            return f.DownloadData(BuildUri(e));
        }

        public void DownloadToFile(string e, string f)
        {
            byte[] g = DownloadBytes(e);
            FileStream h = new FileStream(f, FileMode.Create);
            h.Write(g, 0, g.Length);
            h.Close();
        }

        public byte[] UploadBytes(string e, byte[] f)
        {
            WebClient g =  new WebClient();
            
            g.Credentials = new NetworkCredential(UserName, Password);

            return g.UploadData(BuildUri(e), f);
        }

        public byte[] UploadFile(string e, string f)
        {
            FileStream g = new FileStream(f, FileMode.Open);
            byte[] h = new byte[g.Length];
            Int32 i = (Int32)g.Length;
            Int32 j = 0;
            while (i > 0)
            {
                Int32 k = g.Read(h, j, i);
                if (k == 0)
                {
                    break;
                }
                j += k;
                i -= k;
            }
            i = (Int32)h.Length;
            g.Close();
            return UploadBytes(e, h);
        }

        public void CreateDirectory(string n)
        {
            Uri u = new Uri(string.Format("ftp://{0}:{1}/{2}", this.Host, Port, n));
                
            FtpWebRequest createDir = (FtpWebRequest)WebRequest.Create(u);

            createDir.Method = WebRequestMethods.Ftp.MakeDirectory;
            createDir.Credentials = new NetworkCredential(UserName, Password);
            FtpWebResponse makeDirectoryResponse = (FtpWebResponse)createDir.GetResponse();

        }
    }
}
