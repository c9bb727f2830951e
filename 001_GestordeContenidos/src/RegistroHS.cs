using System.Collections.Generic;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// One played social story: its name, when it was played, and its levels in the order of the
    /// log, which the viewer steps through.
    /// </summary>
    public class RegistroHS
    {
        public string nombre_nivel;
        public string fecha_juego;
        public string hora_juego;
        public LinkedList<RegistroNivelHS> registros;

        public RegistroHS(string nombre)
        {
            this.nombre_nivel = nombre;
            this.registros = new LinkedList<RegistroNivelHS>();
        }

        public void anyadirRegistro(RegistroNivelHS registro)
        {
            registros.AddLast(registro);
        }

        /// <summary>
        /// The results list shows the story by its name, and finds it again by that text.
        /// </summary>
        public override string ToString()
        {
            return nombre_nivel;
        }
    }
}
