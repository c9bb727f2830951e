namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Log record of an explanation level: only the base record's type, time and hand.
    /// </summary>
    public class RegistroItemExplicacion : Registro
    {
        public RegistroItemExplicacion(string tipo, int tiempo, string mano)
            : base(tipo, tiempo, mano)
        {
        }
    }
}
