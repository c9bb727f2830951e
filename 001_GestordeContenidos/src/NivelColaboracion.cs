using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Atributos que identifican a un nivel de tipo NivelColaboracion 
    /// </summary>
    public class NivelColaboracion : Nivel
    {
        /// <summary>
        /// Each item carries its own Posicion; borrarItem keeps positions after a removed item
        /// shifted down by one.
        /// </summary>
        private List<ItemColaboracion> items;

        /// <param name="items">Lista que almacena los distintos items objetivo del nivel</param>
        public List<ItemColaboracion> Items
        {
            get { return items; }
            set { items = value; }
        }

        public NivelColaboracion()
        {
            items = new List<ItemColaboracion>();
        }

        /// <summary>
        /// Función que añade un item a la lista, comprobando que no exista ese item añadido con anterioridad
        /// </summary>
        /// <param name="item">Item a añadir</param>
        /// <returns>Devuelve true si se ha añadido correctamente</returns>
        public bool anyadirItem(ItemColaboracion item)
        {
            foreach (ItemColaboracion it in items)
            {
                // Only names must be unique; positions are not checked here, so two items may
                // share one and buscarItem(int) returns the first.
                if (it.Nombre.Equals(item.Nombre))
                    return false;
            }

            items.Add(item);

            return true;
        }

        /// <summary>
        /// Función que busca y devuelve un item de la lista por su nombre
        /// </summary>
        /// <param name="nombre">Nombre del item</param>
        /// <returns>Devuelve el item si se ha encontrado, si no, null</returns>
        public ItemColaboracion buscarItem(string nombre)
        {
            foreach (ItemColaboracion it in items)
            {
                if (it.Nombre.Equals(nombre)) return it;
            }

            return null;
        }

        /// <summary>
        /// Función que busca y devuelve un item de la lista por su posición
        /// </summary>
        /// <param name="posicion">Posición del item</param>
        /// <returns>Devuelve el item si se ha encontrado, si no, null</returns>
        public ItemColaboracion buscarItem(int posicion)
        {
            foreach (ItemColaboracion it in items)
            {
                // Returns the first item with this position, or null if none has it.
                if (it.Posicion == posicion) return it;
            }
            return null;
        }

        /// <summary>
        /// Función que elimina un item de la lista, decrementando la posición de los elementos posteriores
        /// </summary>
        /// <param name="item">Item a eliminar</param>
        /// <returns>Devuelve true si se ha eliminado correctamente</returns>
        public bool borrarItem(ItemColaboracion item)
        {
            //Antes que eliminar el item, se deben decrementar las posiciones de los items posteriores
            //Buscamos los items
            foreach (ItemColaboracion it in items)
            {
                // Every later item moves down one before the removal, so positions stay dense. For
                // example, removing position 2 from 1,2,3,4 leaves 1,2,3. The shift runs even if
                // the item is not in the list, so a false return can still have changed positions.
                if (it.Posicion > item.Posicion) it.Posicion -= 1;
            }

            return items.Remove(item);
        }

        /// <summary>
        /// Función que comprueba si se han implementado todos los campos necesarios para exportar el nivel
        /// </summary>
        /// <returns>Devuelve true si se han implementado correctamente todos los campos, si no false</returns>
        public override bool estaImplementado()
        {

            // Like the free-choice check but also tolerates null name, text or background. Colour
            // 0 still counts as unset.
            if (items.Count == 0 || nombre == null || nombre.Equals("") || texto == null || texto.Equals(""))
                return false;
            else if (tieneImagenFondo() && (fondo == null || fondo.Equals(""))) return false;

            else if (!tieneImagenFondo() && colorFondo == 0) return false;

            return true;
        }

        /// <summary>
        /// Función que escribe el nivel en XML
        /// </summary>
        /// <param name="esEdicion">Boolean que especifica si se debe escribir la ruta de edición o la de exportación.
        /// Si la ruta es de exportación, se creará una nueva carpeta correspondiente a dicho nivel</param>
        public override void escribirXML(bool esEdicion)
        {

            // Export folder always receives the images; rutaEdicion only changes the paths
            // written.
            string rutaExportacion = obtenerRutaNivel();
            string rutaEdicion = "";

            if (esEdicion)
                rutaEdicion = obtenerRutaEdicion();

            //Creamos el directorio donde se exportan los archivos generados por el xml
            System.IO.Directory.CreateDirectory(rutaExportacion);

            //Creamos el documento XML
            System.Xml.XmlTextWriter escritor = new System.Xml.XmlTextWriter(rutaExportacion + "index.xml", Encoding.UTF8);
            escritor.WriteStartDocument(false);
            escritor.Formatting = Formatting.Indented;
            escritor.WriteStartElement("nivel");
            escritor.WriteAttributeString("tipo", "colaboracion");
            escritor.WriteAttributeString("nombre", Nombre);
            escritor.WriteAttributeString("texto", Texto);

            if (!esEdicion)
            {
                if (tieneImagenFondo())
                {
                    escritor.WriteAttributeString("tipo_fondo", "imagen");
                    //Se almacena el path en relativo a la aplicación
                    escritor.WriteAttributeString("fondo", rutaExportacion + nombreArchivo(Fondo));
                    //Movemos la imagen
                    moverImagen(Fondo, rutaExportacion + nombreArchivo(Fondo));
                }
                else
                {
                    escritor.WriteAttributeString("tipo_fondo", "color");
                    escritor.WriteAttributeString("fondo", colorFondo.ToString());
                }
            }
            else
            {
                if (tieneImagenFondo())
                {
                    escritor.WriteAttributeString("tipo_fondo", "imagen");
                    //Se almacena el path en relativo a la aplicación
                    escritor.WriteAttributeString("fondo", rutaEdicion + nombreArchivo(Fondo));
                    //Movemos la imagen
                    moverImagen(Fondo, rutaExportacion + nombreArchivo(Fondo));
                }
                else
                {
                    escritor.WriteAttributeString("tipo_fondo", "color");
                    escritor.WriteAttributeString("fondo", colorFondo.ToString());
                }
            }
            escritor.WriteStartElement("items");

            //Obtenemos los demás elementos
            foreach (ItemColaboracion i in Items)
            {
                escritor.WriteStartElement("item");
                escritor.WriteAttributeString("nombre", i.Nombre);

                if (!esEdicion)
                {
                    escritor.WriteAttributeString("imagen", rutaExportacion + nombreArchivo(i.Imagen));

                    //Movemos la imagen
                    moverImagen(i.Imagen, rutaExportacion + nombreArchivo(i.Imagen));
                    // Each item exports two images, the item image and the built image, both
                    // flattened to the file name in the level folder.
                    escritor.WriteAttributeString("imagenConstruida", rutaExportacion + nombreArchivo(i.ImagenConstruida));
                    //Movemos la imagen
                    moverImagen(i.ImagenConstruida, rutaExportacion + nombreArchivo(i.ImagenConstruida));
                }
                else
                {
                    escritor.WriteAttributeString("imagen", rutaEdicion + nombreArchivo(i.Imagen));

                    //Movemos la imagen
                    moverImagen(i.Imagen, rutaExportacion + nombreArchivo(i.Imagen));
                    escritor.WriteAttributeString("imagenConstruida", rutaEdicion + nombreArchivo(i.ImagenConstruida));
                    //Movemos la imagen
                    moverImagen(i.ImagenConstruida, rutaExportacion + nombreArchivo(i.ImagenConstruida));
                }
                escritor.WriteAttributeString("frase", i.FrasePedir);
                // Written as a decimal integer; readers rebuild the order from this value, not
                // from element order.
                escritor.WriteAttributeString("posicion", i.Posicion.ToString());

                escritor.WriteEndElement();


            }

            //Cerramos el items y el nivel
            escritor.WriteEndElement();

            escritor.WriteEndElement();

            escritor.Flush();
            escritor.Close();

            //Exportamos los niveles siguientes sólo si existen
            if (siguienteNivel != null) siguienteNivel.escribirXML(esEdicion);

        }
    }
}
