/*
 * Single-choice level: a list of choices with unique names, one of them marked as the correct one.
 * The first choice added becomes the correct one, and removing the correct choice passes that mark
 * to the first remaining choice or clears it. estaImplementado requires the correct choice to
 * still be in the list, and escribirXML records every choice and then the correct one's name
 * before writing the following level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace Gestor_de_Contenidos
{
    public class NivelEleccionUnica : Nivel
    {
        private List<ItemEleccion> elecciones;
        /// <summary>
        /// Refers to one of the entries in elecciones, or is null once every choice has been
        /// removed.
        /// </summary>
        private ItemEleccion itemCorrecto;

        public List<ItemEleccion> Elecciones
        {
            get { return elecciones; }
            set { elecciones = value; }
        }
        public ItemEleccion ItemCorrecto
        {
            get { return itemCorrecto; }
            set { itemCorrecto = value; }
        }

        public NivelEleccionUnica()
        {
            elecciones = new List<ItemEleccion>();
        }

        /// <summary>
        /// Writes each choice, then the name of the correct one.
        /// </summary>
        public override void escribirXML(bool esEdicion)
        {
            System.Xml.XmlTextWriter escritor = empezarXML("eleccion unica", esEdicion);
            escritor.WriteStartElement("elecciones");
            foreach (ItemEleccion i in elecciones)
            {
                escritor.WriteStartElement("eleccion");
                escritor.WriteAttributeString("nombre", i.Nombre);
                escritor.WriteAttributeString("imagen", copiarImagen(i.Imagen, esEdicion));
                escritor.WriteAttributeString("texto", i.Texto);
                escritor.WriteEndElement();
            }
            escritor.WriteEndElement();
            escritor.WriteStartElement("itemCorrecto");
            // Only the name is written, so the reader matches it against the "eleccion" elements
            // written above.
            escritor.WriteAttributeString("nombre", itemCorrecto.Nombre);
            escritor.WriteEndElement();
            terminarXML(escritor, esEdicion);
        }

        public Boolean eliminarEleccion(ItemEleccion i)
        {
            elecciones.Remove(i);
            // If the correct choice was the one removed, the first remaining choice takes its
            // place; for example, removing A from A, B, C makes B correct.
            if (itemCorrecto.Equals(i))
            {
                if (elecciones.Count > 0) itemCorrecto = elecciones[0];
                else itemCorrecto = null;
            }
            return true;
        }

        public Boolean anyadirEleccion(ItemEleccion item)
        {
            foreach (ItemEleccion i in elecciones)
            {
                if (i.Nombre.Equals(item.Nombre)) return false;
            }
            // The first choice added becomes the correct one, so a level with any choices always
            // has one marked.
            if (elecciones.Count == 0) itemCorrecto = item;
            elecciones.Add(item);
            return true;
        }

        public ItemEleccion buscarEleccion(String nombre)
        {
            foreach (ItemEleccion eleccion in elecciones)
            {
                if (eleccion.Nombre.Equals(nombre))
                {
                    return eleccion;
                }
            }
            return null;
        }

        public override Boolean estaImplementado()
        {
            // Complete only with a non-empty name and text, a background (a non-empty image path
            // when the colour is 0, otherwise a non-zero colour), at least one choice, and a
            // correct choice that is still in the list.
            if (!nombre.Equals("") &&
                    (!texto.Equals("")) &&
                    ((tieneImagenFondo() && !fondo.Equals("")) || !tieneImagenFondo() && colorFondo != 0) &&
                    (this.elecciones.Count > 0) &&
                    (this.itemCorrecto != null) &&
                    this.elecciones.Contains(itemCorrecto))
                return true;
            else return false;
        }
    }

    public class ItemEleccion : Item
    {
        /// <summary>
        /// Takes text before image and passes them to Item in its order of name, image, text.
        /// </summary>
        public ItemEleccion(string nombre, string texto, string imagen)
            : base(nombre, imagen, texto)
        {

        }
    }
}
