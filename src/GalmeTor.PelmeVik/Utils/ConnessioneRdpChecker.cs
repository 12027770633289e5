/*
 * Polls a TCP endpoint until it accepts a connection or a time limit passes, and reports progress
 * to an observer. VerificaConnessione drives the loop and calls Risponde for each single attempt.
 * The observer gets a splash at the start, a message only on timeout, and TermineControllo on
 * every exit.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using GalmeTor.PelmeVik.ObjectModel;

namespace GalmeTor.PelmeVik.Utils
{
    /// <summary>
    /// Waits until the remote-desktop port of the cloud server answers: one TCP connection attempt
    /// every sleepInterval, until it answers or timeout passes, telling the observer.
    /// </summary>
    public class ConnessioneRdpChecker : IDisposable
    {
        private readonly TimeSpan _timeout;
        private readonly TimeSpan _sleepInterval;
        private readonly string _ipLocale;
        private readonly int _porta;
        private IControlloConnessioneObserver _observer;

        public ConnessioneRdpChecker(TimeSpan timeout, TimeSpan sleepInterval, string ipLocale, int porta, IControlloConnessioneObserver observer)
        {
            _timeout = timeout;
            _sleepInterval = sleepInterval;
            _ipLocale = ipLocale;
            _porta = porta;
            _observer = observer;
        }

        public bool VerificaConnessione()
        {
            var cronometro = Stopwatch.StartNew();
            _observer.ApriSplash("Configurazione della connessione al server cloud in corso, attendere...");
            try
            {
                while (true)
                {
                    if (Risponde())
                        return true;
                    // The limit is checked only after a failed attempt, and each cycle can last up
                    // to two intervals (the connect wait plus the sleep). With a 60 s timeout and
                    // a 5 s interval, a check at 59.9 s still passes, so the call can run to about
                    // 70 s.
                    if (cronometro.Elapsed >= _timeout)
                    {
                        _observer.ApriMessaggio("Il server cloud non risponde, riprovare tra qualche minuto.");
                        return false;
                    }
                    Thread.Sleep(_sleepInterval);
                }
            }
            finally
            {
                // This runs on success, on timeout and on any exception, so the splash opened
                // above is always closed.
                _observer.TermineControllo();
            }
        }

        private bool Risponde()
        {
            try
            {
                using (var client = new TcpClient())
                {
                    // Each attempt waits at most one sleepInterval. A refused or failed connect
                    // surfaces as an exception from Wait and becomes false in the catch below.
                    return client.ConnectAsync(_ipLocale, _porta).Wait(_sleepInterval) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Dispose()
        {
            _observer = null;
        }
    }
}
