/*
 * A record that extends Registro with the name of one item.
 */
namespace Gestor_de_Contenidos
{
    public class RegistroItemOrden : Registro
    {
        public string item;

        public RegistroItemOrden (string tipo, int tiempo, string mano, string item)
            : base (tipo, tiempo, mano)
        {
            this.item = item;
        }
    }
}
