/*
 * Carries thirteen settable properties and no behaviour, so a new instance keeps null strings,
 * zero numbers and DateTime.MinValue until a caller assigns them.
 */
using System;

namespace GalmeTor.PelmeVik.ObjectModel
{
    public class Sessione
    {
        public string Username { get; set; }
        public long IdTsc { get; set; }
        public string IpCloud { get; set; }
        public DateTime DataSessione { get; set; }
        public string IndirizzoIpPubblico { get; set; }
        public string NomePc { get; set; }
        public int SessioneAttiva { get; set; }
        public string VersioneCloudStart { get; set; }
        public int CheckBandaDebole { get; set; }
        /// <summary>
        /// Ping and VelocitaMb are strings, so any numeric parsing is left to callers.
        /// </summary>
        public string Ping { get; set; }
        public string VelocitaMb { get; set; }
        public string SistemaOperativo { get; set; }
        public long IdCloud { get; set; }
    }

}
