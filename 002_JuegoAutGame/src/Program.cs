namespace Juego_AutGame
{
    /// <summary>
    /// The main class.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // Disposing the single game instance after Run returns releases its resources on exit.
            using (Principal game = Principal.getInstance())
            {
                game.Run();
            }
        }
    }
}
