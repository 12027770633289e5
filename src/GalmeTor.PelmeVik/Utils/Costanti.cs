/*
 * Holds fixed user-facing status texts shown while connecting or disconnecting.
 */
namespace GalmeTor.PelmeVik.Utils
{
    public static class Costanti
    {
        public static class Msg
        {
            public const string DisconnessioneInCorso = "Disconnessione in corso, attendere...";
            public const string ConnessioneInCorso = "Connessione in corso, attendere...";
        }
    }
}
