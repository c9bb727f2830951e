/*
 * Holds the items of one collaboration level. Item names are unique, and positions stay contiguous
 * when an item is removed. estaImplementado decides whether the level has enough data to be
 * playable.
 */
using System;
using System.Collections.Generic;

namespace Juego_AutGame
{
    /// <summary>
    /// Minijuego de tipo Colaboracion definiendo los Items de los que se compone
    /// </summary>
    public class NivelColaboracion : Nivel
    {
        private List<ItemColaboracion> items;
        public List<ItemColaboracion> Items
        {
            get { return items; }
            set { items = value; }
        }


        public NivelColaboracion()
            : base()
        {
            items = new List<ItemColaboracion>();
        }

        /// <summary>
        /// Names are compared case-sensitively. A duplicate is rejected with false and the list is
        /// left unchanged.
        /// </summary>
        public bool anyadirItem(ItemColaboracion item)
        {
            foreach (ItemColaboracion i in items)
            {
                //Comprobar que no haya otro item con el mismo nombre para el conjunto de cajas
                if (i.Nombre.Equals(item.Nombre))
                    return false;
            }
            items.Add(item);
            return true;
        }

        /// <summary>
        /// Returns the first item with that name, or null.
        /// </summary>
        public ItemColaboracion buscarItem(String nombre)
        {
            foreach (ItemColaboracion i in items)
            {
                if (i.Nombre.Equals(nombre))
                    return i;
            }
            return null;
        }

        public ItemColaboracion buscarItem(int posicion)
        {
            foreach (ItemColaboracion i in items)
            {
                if (i.Posicion == posicion)
                    return i;
            }
            return null;
        }
        /// <summary>
        /// Every item placed after the removed one moves back one place. With positions 1, 2, 3, 4,
        /// removing position 2 turns 3 into 2 and 4 into 3.
        /// </summary>
        public bool borrarItem(ItemColaboracion item)
        {
            foreach (ItemColaboracion i in items) //Redefinir todas las posiciones de aquellos que estaban por delante
            {
                if (i.Posicion > item.Posicion) 
                    i.Posicion-=1;
            }
            return items.Remove(item);
        }

        public override bool estaImplementado()
        {
            // Returns false if there are no items, if the name or text is null or empty, if a
            // background image is expected but fondo is empty, or if a colour background is used
            // with colorFondo 0.
            if (this.items.Count == 0 || this.nombre == null || this.nombre.Equals("") || this.texto == null || this.texto.Equals("") || (this.tieneImagenFondo() && (this.fondo == null || this.fondo.Equals(""))) || (!this.tieneImagenFondo() && this.colorFondo == 0))
                return false;
            return true;
        }
    }
}
