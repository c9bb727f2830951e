/*
 * Holds one classification mini-game event: the base type, time and hand, plus the names of the
 * item and the classifier involved.
 */
namespace Gestor_de_Contenidos
{
    public class RegistroItemClasificacion : Registro
    {
        public string item;
        public string clasificador;

        public RegistroItemClasificacion(string tipo, int tiempo, string mano, string item, string clasificador)
            : base(tipo, tiempo, mano)
        {
            this.clasificador = clasificador;
            this.item = item;
        }
    }
}
