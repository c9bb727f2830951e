/*
 * Item of a free-choice level that also carries the level to go to once it is chosen.
 */
namespace Gestor_de_Contenidos
{
    public class ItemEleccionLibre : Item
    {
        private Nivel siguienteNivel;

        public Nivel SiguienteNivel
        {
            get { return siguienteNivel; }
            set { siguienteNivel = value; }
        }

        /// <summary>
        /// Takes text before image, the reverse of Item's constructor, and passes them on in Item's
        /// order.
        /// </summary>
        public ItemEleccionLibre(string nombre, string texto, string imagen, Nivel siguienteNivel)
            : base(nombre, imagen, texto)
        {
            this.siguienteNivel = siguienteNivel;
        }
    }
}
