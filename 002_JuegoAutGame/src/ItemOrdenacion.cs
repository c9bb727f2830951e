using System;

namespace Juego_AutGame
{
    /**
     * Clase que define un item generico de un nivel de tipo Ordenacion
     **/
    public class ItemOrdenacion : Item
    {
        protected int posicion;

        /// <summary>
        /// The order the item must be picked in. Level removal keeps these values consecutive.
        /// </summary>
        public int Posicion
        {
            get { return posicion; }
            set { posicion = value; }
        }

        /// <summary>
        /// This constructor takes text before image and reorders them for the base constructor.
        /// </summary>
        public ItemOrdenacion(String nombre, String texto, string imagen)
            : base(nombre, imagen,texto)
        {
        }
    }
}
