namespace Gestor_de_Contenidos
{
    /// <summary>
    /// One record of a game log: whether it was a hit or a miss (or the arrow touched), the
    /// milliseconds since the screen started, and the hand used.
    /// </summary>
    public class Registro
    {
        public string tipo;
        public int tiempo;
        public string mano;

        public Registro(string tipo, int tiempo, string mano)
        {
            this.tipo = tipo;
            this.tiempo = tiempo;
            this.mano = mano;
        }
    }
}
