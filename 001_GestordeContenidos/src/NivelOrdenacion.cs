using System;
using System.Collections.Generic;

namespace Gestor_de_Contenidos
{
    /**
     * Clase que define un nivel de tipo Ordenacion
     **/
    public class NivelOrdenacion : Nivel
    {
        private List<ItemOrdenacion> items;

        public List<ItemOrdenacion> Items
        {
            get { return items; }
            set { items = value; }
        }

        public NivelOrdenacion()
        {
            items = new List<ItemOrdenacion>();
        }

        /**
         * Método que escribe el nivel y sus items, cada uno con su posición
         **/
        public override void escribirXML(bool esEdicion)
        {
            System.Xml.XmlTextWriter escritor = empezarXML("ordenacion", esEdicion);
            escritor.WriteStartElement("items");
            foreach (ItemOrdenacion i in items)
            {
                escritor.WriteStartElement("item");
                escritor.WriteAttributeString("nombre", i.Nombre);
                escritor.WriteAttributeString("imagen", copiarImagen(i.Imagen, esEdicion));
                escritor.WriteAttributeString("texto", i.Texto);
                escritor.WriteAttributeString("posicion", i.Posicion.ToString());
                escritor.WriteEndElement();
            }
            escritor.WriteEndElement();
            terminarXML(escritor, esEdicion);
        }

        /**
         * Método que añade un item al nivel
         **/
        public Boolean anyadirItem(ItemOrdenacion item)
        {
            // Names must be unique within the level. A duplicate is refused with false and the
            // list stays unchanged.
            foreach (ItemOrdenacion i in items)
            {
                if (i.Nombre.Equals(item.Nombre))
                    return false;
            }
            items.Add(item);
            return true;
        }

        /**
         * Método que busca un item en el nivel por nombre
         **/
        public ItemOrdenacion buscarItem(String nombre)
        {
            // Returns the first item whose name matches, or null if none does.
            foreach (ItemOrdenacion b in items)
            {
                if (b.Nombre.Equals(nombre))
                    return b;
            }
            return null;
        }

        /**
         * Método que busca un item en el nivel por posición
         **/
        public ItemOrdenacion buscarItem(int posicion)
        {
            // Returns the first item at that position, or null if none has it.
            foreach (ItemOrdenacion b in items)
            {
                if (b.Posicion == posicion)
                    return b;
            }
            return null;
        }

        /**
         * Método que elimina un item del nivel
         **/
        public Boolean borrarItem(ItemOrdenacion item)
        {
            // Every item after the removed one moves up one place, so positions stay consecutive.
            // For example, removing position 2 from 1,2,3,4 leaves 1,2,3. The shift runs even if
            // the item is not in the list, and Remove then returns false.
            foreach (ItemOrdenacion b in items)
            {
                if (b.Posicion > item.Posicion)
                    b.Posicion -= 1;
            }
            return items.Remove(item);
        }

        /**
         * Mètodo que indica si el nivel esta completo
         **/
        public override Boolean estaImplementado()
        {
            // The level counts as complete only with at least one item, a non-empty name and text,
            // and a background. With an image background the path must be non-empty. Otherwise the
            // colour must be non-zero.
            if (items.Count != 0 && nombre != null && !nombre.Equals("")
                && texto != null && !texto.Equals("")
                && ((!tieneImagenFondo()) || (fondo != null && !fondo.Equals("")))
                && (tieneImagenFondo() || (colorFondo != 0)))
                return true;
            else
                return false;  
        }
    }
}
