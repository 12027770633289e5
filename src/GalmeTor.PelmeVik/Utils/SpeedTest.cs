using System.Diagnostics;
using System.Net;
using GalmeTor.PelmeVik.Properties;

namespace GalmeTor.PelmeVik.Utils
{
    /// <summary>
    /// Downloads the speed-test file on construction; Velocità is the measured speed in bytes per second.
    /// </summary>
    public class SpeedTest
    {
        public double Velocità { get; private set; }

        public SpeedTest()
        {
            using (var webClient = new WebClient())
            {
                var cronometro = Stopwatch.StartNew();
                var dati = webClient.DownloadData(Settings.Default.UrlSpeedTest);
                cronometro.Stop();
                Velocità = dati.Length / cronometro.Elapsed.TotalSeconds;
            }
        }
    }
}
