namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Log record of a single-choice level: the choice the hand selected.
    /// </summary>
    public class RegistroItemEleccionUnica : Registro
    {
        public string eleccionSeleccionada;

        public RegistroItemEleccionUnica(string tipo, int tiempo, string mano, string eleccionSeleccionada)
            : base(tipo, tiempo, mano)
        {
            this.eleccionSeleccionada = eleccionSeleccionada;
        }
    }
}
