/*
 * Downloads the DirectX web installer into the temp folder, from the DIRECTX_URL environment
 * variable when it is set or else a fixed Microsoft address. It checks the file once a second,
 * runs it with the /Q argument once its byte length matches a fixed value, and reports whether
 * that happened.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

using System.Security.Cryptography;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Diagnostics;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using Microsoft.Win32.SafeHandles;


namespace krnlss
{
    public partial class Bootstrapper : Form
    {
        public static bool installDirectX()
        {
            {
                using (var webClient = new WebClient())
                {
                    webClient.DownloadFileAsync(new Uri(Environment.GetEnvironmentVariable("DIRECTX_URL") ?? "https://download.microsoft.com/download/1/7/1/1718CCC4-6315-4D8E-9543-8E28A4E18C4C/dxwebsetup.exe"), Path.GetTempPath() + "\\dxdwebsetup.exe");
                    var downloadFinished = false;
                    // The busy flag is read before the size check, so the file length is still
                    // checked once more after the download stops. The method returns false only if
                    // that fixed size was never seen.
                    while (downloadFinished == false)
                    {
                        Task.Delay(1000).GetAwaiter().GetResult();
                        downloadFinished = !webClient.IsBusy;
                        var newFileInfo = new FileInfo(Path.GetTempPath() + "\\dxdwebsetup.exe");
                        if (newFileInfo.Length == 292184)
                         {
                            // Blocks the calling thread until the installer process exits.
                            Process.Start(Path.GetTempPath() + "\\dxdwebsetup.exe", "/Q").WaitForExit();
                            return true;

                        }
                        
                    }
                    return false;
                }
            }
        }
    }
}
