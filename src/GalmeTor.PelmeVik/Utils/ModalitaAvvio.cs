namespace GalmeTor.PelmeVik.Utils
{
    /// <summary>
    /// Assistance mode: the session opens with the support user's credentials.
    /// </summary>
    public static class ModalitaAvvio
    {
        public static bool Assistenza { get; set; }
        public static string UtenteAssistenza { get; set; } = string.Empty;
        public static string PwdAssistenza { get; set; } = string.Empty;
    }
}
