using System.Collections.Generic;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// One played classification mini-game: its name, when it was played, and its records in the order
    /// of the log.
    /// </summary>
    public class RegistroMJC
    {
        public string nombre_nivel;
        public string fecha_juego;
        public string hora_juego;
        public List<RegistroItemClasificacion> registros;

        public RegistroMJC(string nombre)
        {
            this.nombre_nivel = nombre;
            this.registros = new List<RegistroItemClasificacion>();
        }

        public void anyadirRegistro(RegistroItemClasificacion registro)
        {
            registros.Add(registro);
        }

        /// <summary>
        /// The results list shows the game by its name, and finds it again by that text.
        /// </summary>
        public override string ToString()
        {
            return nombre_nivel;
        }
    }
}
