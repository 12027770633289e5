namespace GalmeTor.PelmeVik.ObjectModel
{
    /// <summary>
    /// Address of the payroll web application (MiveRix's ServerElea and PortaIp).
    /// </summary>
    public class IndirizzoPagheWeb
    {
        public string IndirizzoIp { get; set; }
        public string Porta { get; set; }
    }
}
