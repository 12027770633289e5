namespace GalmeTor.PelmeVik.ObjectModel
{
    /// <summary>
    /// Interfaccia, osservatore del controllo di stato della connessione.
    /// </summary>
    public interface IControlloConnessioneObserver
    {
        /// <summary>
        /// Metodo deputato all'apertura del messaggio
        /// </summary>
        void ApriMessaggio(string messaggio);

        /// <summary>
        /// Metodo deputato all'apertura del Splash
        /// </summary>
        void ApriSplash(string messaggioSplashForm);

        /// <summary>
        /// Metodo deputato al termine del controllo
        /// </summary>
        void TermineControllo();
    }
}
