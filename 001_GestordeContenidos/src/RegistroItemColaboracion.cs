namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Log record of a collaboration level: the item handed over.
    /// </summary>
    public class RegistroItemColaboracion : Registro
    {
        public string item;

        public RegistroItemColaboracion(string tipo, int tiempo, string mano, string item)
            : base(tipo, tiempo, mano)
        {
            this.item = item;
        }
    }
}
