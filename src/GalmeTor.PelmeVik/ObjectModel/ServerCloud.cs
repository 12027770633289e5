/*
 * Holds four settable values, two integers and two strings, with no logic, validation or
 * constructor.
 */
namespace GalmeTor.PelmeVik.ObjectModel
{
    public class ServerCloud
    {
        public int Programmato { get; set; }
        public string OraBackup { get; set; }
        public int GiornoBackup { get; set; }
        public string SchedulazioneGiorni { get; set; }
    }
}
