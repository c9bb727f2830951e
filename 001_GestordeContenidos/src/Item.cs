/*
 * Holds the name, image path and text shared by every item of a level. Subclasses add their own
 * data, and ToString returns the name so lists display items by it.
 */
using System;

namespace Gestor_de_Contenidos
{
    /**
     * Clase que define un item generico de un nivel
     **/
    public class Item
    {
        protected String nombre;
        protected String imagen;
        protected String texto;

        public String Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }

        public String Imagen
        {
            get { return imagen; }
            set { imagen = value; }
        }

        public String Texto
        {
            get { return texto; }
            set { texto = value; }
        }

        /// <summary>
        /// Parameters come in the order name, image, text; subclasses whose constructors take text
        /// before image reorder them when calling here.
        /// </summary>
        public Item(String nombre, String imagen, String texto)
        {
            this.nombre = nombre;
            this.texto = texto;
            this.imagen = imagen;
        }

        public override string ToString()
        {
            return nombre;
        }
    }
}
