/*
 * Holds an item that adds a position, a second image path kept as ImagenConstruida, and a phrase
 * to the Item base; the phrase goes to the base constructor as its third argument and is also
 * stored in frasePedir.
 */
using System;

namespace Gestor_de_Contenidos
{
    public class ItemColaboracion : Item
    {
        protected int posicion;
		private String imagenConstruida;
        private String frasePedir;

        public int Posicion
        {
            get { return posicion; }
            set { this.posicion = value; }
        }

		public String ImagenConstruida
		{
			get{ return imagenConstruida; }
			set{ this.imagenConstruida = value; }
		}

        public String FrasePedir
        {
            get { return frasePedir; }
            set { this.frasePedir = value; }
        }

		public ItemColaboracion (string nombre, string imagen, string imagenConstruida, string frasePedir) : base(nombre, imagen, frasePedir) {
			this.imagenConstruida = imagenConstruida;
            this.frasePedir = frasePedir;
		}
    }
}
