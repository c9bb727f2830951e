/*
 * Pairs a level's type and name with a list of Registro entries, which the constructor creates
 * empty so callers can add to it at once.
 */
using System.Collections.Generic;

namespace Gestor_de_Contenidos
{
    public class RegistroNivelHS
    {
        public string tipoNivel;
        public string nombre;

        public List<Registro> registros;

        public RegistroNivelHS(string tipoNivel, string nombre)
        {
            this.nombre = nombre;
            this.tipoNivel = tipoNivel;
            this.registros = new List<Registro>();
        }

    }
}
