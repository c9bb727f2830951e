namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Log record of a free-choice level: the choice selected and the level it leads to.
    /// </summary>
    public class RegistroItemEleccionLibre : Registro
    {
        public string eleccionSeleccionada;
        public string siguienteNivel;

        public RegistroItemEleccionLibre(string tipo, int tiempo, string mano, string eleccionSeleccionada, string siguienteNivel)
            : base(tipo, tiempo, mano)
        {
            this.eleccionSeleccionada = eleccionSeleccionada;
            this.siguienteNivel = siguienteNivel;
        }
    }
}
