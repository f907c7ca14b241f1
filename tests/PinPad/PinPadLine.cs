/*
 * Creates a linked pair of pseudo-terminals with socat under unique /tmp paths and waits for both
 * links to appear. When a model is given, it also starts PinPadDevice.exe under mono on the device
 * end and blocks until that program writes its first output line. Dispose stops the device process
 * before socat and then removes both link paths.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Tests.PinPad
{
    /// <summary>
    /// A serial line made by socat (a pseudo-terminal pair): Port is the program's end, DevicePort the
    /// other one, where the PinPadDevice stand-in runs when a model is given. Stops both on Dispose.
    /// </summary>
    sealed class PinPadLine : IDisposable
    {
        public readonly string Port;
        public readonly string DevicePort;
        readonly Process socat;
        readonly Process device;

        public PinPadLine(string model)
        {
            // The first eight hex characters of a new GUID make the path unique, so lines created
            // side by side never share a link.
            Port = "/tmp/pinpad-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            DevicePort = Port + "-dev";
            socat = Start("socat", "pty,link=" + Port + ",raw,echo=0 pty,link=" + DevicePort + ",raw,echo=0");
            // Polls at most 100 times, 50 ms apart (about five seconds), and stops as soon as both
            // links exist. If they never appear, the loop ends without throwing.
            for (int i = 0; i < 100 && !(File.Exists(Port) && File.Exists(DevicePort)); i++)
                Thread.Sleep(50);
            if (model == null)
                return;
            device = Start("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PinPadDevice.exe") + " " + DevicePort + " " + model);
            var ready = new ManualResetEventSlim();
            // Any first line of output counts as the ready signal. Later lines only set the event
            // again.
            device.OutputDataReceived += (s, e) => ready.Set();
            device.BeginOutputReadLine();
            // Waits at most 20 seconds for that first line.
            if (!ready.Wait(20000))
                throw new InvalidOperationException("the PIN pad stand-in did not start");
        }

        static Process Start(string file, string arguments)
        {
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            return Process.Start(info);
        }

        public void Dispose()
        {
            // The device goes first so it stops before its end of the line disappears. It is null
            // when no model was given.
            foreach (var process in new[] { device, socat })
            {
                if (process == null)
                    continue;
                if (!process.HasExited)
                    process.Kill();
                // Waits for the process to actually end after Kill, so the links are no longer in
                // use when they are deleted below.
                process.WaitForExit();
                process.Dispose();
            }
            File.Delete(Port);
            File.Delete(DevicePort);
        }
    }
}
