/*
 * Ordering level holding items with positions. Adding rejects duplicate names, items can be looked
 * up by name or by position, and removal shifts later positions down so they stay contiguous. It
 * does not override escribirXML, so it falls back to the base method, which writes nothing.
 */
using System;
using System.Collections.Generic;

namespace Gestor_de_Contenidos
{
    public class NivelMJOrdenacion:Nivel
    {
        private List<ItemOrdenacion> items;
        public List<ItemOrdenacion> Items
        {
          get { return items; }
          set { items = value; }
        }

        public NivelMJOrdenacion()
        {   
            items = new List<ItemOrdenacion>();
        }

        /// <summary>
        /// Devuelve true si se ha añadido con éxito
        /// </summary>
        public bool anyadirItem(ItemOrdenacion item)
        {
            // A case-sensitive match on an existing name rejects the item and leaves the list
            // unchanged.
            foreach (ItemOrdenacion i in items)
            {
                if (i.Nombre.Equals(item.Nombre)) return false;
            }
            items.Add(item);
            return true;
        }

        public ItemOrdenacion buscarItem(string nombre)
        {
            foreach (ItemOrdenacion i in items)
            {
                if (i.Nombre.Equals(nombre)) return i;
            }
            return null;
        }

        /// <summary>
        /// Returns the first item at that position, or null if there is none.
        /// </summary>
        public ItemOrdenacion buscarItem(int posicion)
        {
            foreach (ItemOrdenacion i in items)
            {
                if (i.Posicion == posicion) return i;
            }
            return null;
        }

        /// <summary>
        /// For example, removing the item at position 2 from positions 1, 2, 3 renumbers the third
        /// item to 2. Positions are shifted before the item is removed, and the removed item keeps
        /// its own position because it is not greater than itself.
        /// </summary>
        public bool borrarItem(ItemOrdenacion item)
        {
            foreach (ItemOrdenacion i in items)
            {
                if (i.Posicion > item.Posicion) i.Posicion = i.Posicion-1;
            }
            return items.Remove(item);
        }

        public override bool estaImplementado()
        {
            //Comprobar que tanto la lista de items, como el nombre, el texto y el color/imagen de fondo, existen
            if (items.Count != 0 && nombre != null && !nombre.Equals("") && texto != null && !texto.Equals("") 
                && (( tieneImagenFondo() && fondo != null && !fondo.Equals("")) || ( !tieneImagenFondo() && colorFondo!=0 ) ))
                return true;
            else return false;
        }

    }
}
