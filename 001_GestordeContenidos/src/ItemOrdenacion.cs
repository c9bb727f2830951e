using System;
namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Item para el mini juego de ordenación, que requiere poder guardar la posición en la que debe
    /// situarse el item
    /// </summary>
    public class ItemOrdenacion : Item
    {
        /// <summary>
        /// Starts at 0 until set; the constructor does not assign it.
        /// </summary>
        protected int posicion;

        public int Posicion
        {
            get { return posicion; }
            set { posicion = value; }
        }

        /// <summary>
        /// The base takes image before text, so the argument order is swapped on purpose.
        /// </summary>
        public ItemOrdenacion(String nombre, String texto, String imagen)
            : base(nombre, imagen, texto)
        {

        }
    }
}
