/*
 * Gives each test a socat pseudo-terminal pair in a fresh temporary folder, optionally runs the
 * Python device script on one end, and tears both down in Dispose. The constructor waits until the
 * links exist and, when a device runs, until its image file exists, so a test can open Port right
 * away. Test parallelization is turned off for the assembly, so only one test uses these processes
 * and the shared settings at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Beldazo.Tests
{
    /// <summary>
    /// A pseudo-terminal pair made by socat, with the device stand-in (stubs/Device/device.py) on a fresh image
    /// at one end, or nothing (kind null); the program opens Port. Needs the modem-line library preloaded
    /// (stubs/Device/run-with-device.sh).
    /// </summary>
    public class DeviceStandIn : IDisposable
    {
        /// <summary>
        /// Found once by walking up from the build output to the folder that holds Beldazo.slnx;
        /// the device script path is built from it.
        /// </summary>
        public static string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        private string folder = Path.Combine(Path.GetTempPath(), "beldazo-" + Guid.NewGuid().ToString("N"));
        private Process socat;
        private Process device;

        public string Port { get { return folder + "/ttyProgram"; } }
        public string DevicePort { get { return folder + "/ttyDevice"; } }
        public string Folder { get { return folder; } }

        public DeviceStandIn(string spezKind, string spezOptions = "")
        {
            Directory.CreateDirectory(folder);
            // Each link= makes socat create a symlink at Port or DevicePort that points to the pty
            // it allocated.
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + DevicePort);
            WaitFor(() => File.Exists(Port) && File.Exists(DevicePort));
            if (spezKind != null)
            {
                device = Process.Start("python3", Root + "/stubs/Device/device.py " + spezKind + " " + folder + "/image.bin " + DevicePort + " --hold " + Port + " " + spezOptions);
                WaitFor(() => File.Exists(folder + "/image.bin"));
                Thread.Sleep(300);
            }
        }

        private static string FindRoot(string spezFolder)
        {
            // TrimEnd is needed because BaseDirectory ends with '/', and GetDirectoryName would
            // otherwise return the same folder and recurse forever.
            return File.Exists(Path.Combine(spezFolder, "Beldazo.slnx")) ? spezFolder : FindRoot(Path.GetDirectoryName(spezFolder.TrimEnd('/')));
        }

        private static void WaitFor(Func<bool> spezCondition)
        {
            // Polls at most 100 times at 50 ms intervals, about 5 s in all, and returns without
            // error even if the condition never becomes true.
            for (int i = 0; i < 100 && !spezCondition(); i++)
            {
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            // The device process is killed before socat, and a null device is skipped; after that
            // the folder with its image and links is deleted.
            foreach (Process tmpProcess in new[] { device, socat }.Where(p => p != null))
            {
                tmpProcess.Kill();
                tmpProcess.WaitForExit();
            }
            Directory.Delete(folder, true);
        }
    }
}
