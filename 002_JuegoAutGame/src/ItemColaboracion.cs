using System;

namespace Juego_AutGame
{
    /// <summary>
    /// Item que representa las caja de uno de los minijuegos de Colaboracion
    /// </summary>
    public class ItemColaboracion : Item
    {
        protected int posicion; //Posicion dentro de la lista ordenada de items
        public int Posicion
        {
            get { return posicion; }
            set { posicion = value; }
        }
        String imagenConstruida;
        public String ImagenConstruida
        {
            get { return imagenConstruida; }
            set { imagenConstruida = value; }
        }
        String frasePedir;
        public String FrasePedir
        {
            get { return frasePedir; }
            set { frasePedir = value; }
        }
        


        public ItemColaboracion(String nombre, String imagen, String imagenConstruida, String frasePedir)
            : base(nombre, imagen,frasePedir)
        {
            this.imagenConstruida = imagenConstruida;
            this.frasePedir = frasePedir;
        }

    }
}
