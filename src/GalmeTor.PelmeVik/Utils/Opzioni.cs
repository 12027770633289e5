namespace GalmeTor.PelmeVik.Utils
{
    /// <summary>
    /// Options saved in Settings.Gb; OpzioniManager takes each default from the Settings property
    /// of the same name.
    /// </summary>
    public class Opzioni
    {
        public string PathFilePDF { get; set; }
        public string PathFileTelematici { get; set; }
        public string PathFileMessaggi { get; set; }
        public string PathFatturaElettronica { get; set; }
        public string PathDownload { get; set; }
        public string PathFileSupporto { get; set; }
        public string PathFileServiziMassiviAde { get; set; }
    }
}
