using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Atributos que identifican a un nivel de tipo NivelEleccionLibre
    /// </summary>
    public class NivelEleccionLibre : Nivel
    {
        /// <summary>
        /// Choices in insertion order; escribirXML writes them in this order and then writes each
        /// next level in the same order.
        /// </summary>
        private List<ItemEleccionLibre> elecciones;

        /// <param name="elecciones">Lista que almacena las distintas elecciones libres de las que será posible elegir un siguiente nivel</param>
        public List<ItemEleccionLibre> Elecciones
        {
            get { return elecciones; }
            set { elecciones = value; }
        }

        public NivelEleccionLibre()
        {
            // Starts empty, so a new level fails estaImplementado until at least one choice is
            // added.
            elecciones = new List<ItemEleccionLibre>();
        }

        /// <summary>
        /// Función que elimina una elección libre de la lista
        /// </summary>
        /// <param name="i">Elección libre a eliminar</param>
        /// <returns>Devuelve true si se ha eliminado correctamente la elección</returns>
        public bool eliminarEleccion(ItemEleccionLibre i)
        {
            // Matches by List.Remove, so only the first equal entry goes; returns false when the
            // choice is not in the list.
            return elecciones.Remove(i);
        }

        
        /// <summary>
        /// Función que añade una elección libre a la lista, comprobando que no exista otra con el mismo nombre o siguiente nivel
        /// </summary>
        /// <param name="item">Elección libre a añadir</param>
        /// <returns>Devuelve true si se ha añadido correctamente</returns>
        public bool anyadirEleccion(ItemEleccionLibre item)
        {
            // A choice is rejected if its name or its next level's name is already used, so no two
            // choices share either. Item names and next levels must be non-null, or Equals throws.
            foreach (ItemEleccionLibre it in elecciones)
            {
                if (it.Nombre.Equals(item.Nombre)) return false;

                if (it.SiguienteNivel.Nombre.Equals(item.SiguienteNivel.Nombre)) return false;
            }
            elecciones.Add(item);

            return true;
        }

        /// <summary>
        /// Función que busca y devuelve una elección libre de la lista por su nombre
        /// </summary>
        /// <param name="nombre">Nombre de la elección libre</param>
        /// <returns>Devuelve la elección libre en caso de encontrarla, si no, null</returns>
        public ItemEleccionLibre buscarEleccion(string nombre)
        {
            foreach (ItemEleccionLibre it in elecciones)
            {
                if (it.Nombre.Equals(nombre)) return it;
            }

            return null;
        }

        /// <summary>
        /// Función que busca y devuelve una elección libre de la lista por el nivel que apunta
        /// </summary>
        /// <param name="nivel">Nivel que apunta la elección libre</param>
        /// <returns>Devuelve la elección libre en caso de encontrarla, si no, null</returns>
        public ItemEleccionLibre buscarEleccion(Nivel nivel)
        {
            foreach (ItemEleccionLibre it in elecciones)
            {
                // Compares by Nivel.Equals, and a choice whose SiguienteNivel is null throws here.
                if (it.SiguienteNivel.Equals(nivel)) return it;
            }

            return null;
        }

        /// <summary>
        /// Función que comprueba si se han implementado todos los campos necesarios para exportar el nivel
        /// </summary>
        /// <returns>Devuelve true si se han implementado correctamente todos los campos, si no false</returns>
        public override bool estaImplementado()
        {
            // Needs non-empty name and text, at least one choice, and either a background image
            // path that is not "" or a colour other than 0. Colour 0 counts as unset.
            if (!nombre.Equals("") && !texto.Equals("") && (tieneImagenFondo() && !fondo.Equals("") || (!tieneImagenFondo() && colorFondo!=0)) && elecciones.Count > 0) return true;
            else return false;
        }

        /// <summary>
        /// Función que escribe el nivel en XML
        /// </summary>
        /// <param name="esEdicion">Boolean que especifica si se debe escribir la ruta de edición o la de exportación.
        /// Si la ruta es de exportación, se creará una nueva carpeta correspondiente a dicho nivel</param>
        public override void escribirXML(bool esEdicion)
        {
            // Files are always written to the export folder; in edit mode only the paths recorded
            // in the XML point at the edit folder.
            string rutaExportacion = obtenerRutaNivel();
            string rutaEdicion = "";

            if (esEdicion)
                rutaEdicion = obtenerRutaEdicion();

            //Creamos el directorio donde se exportan los archivos generados por el xml
            Directory.CreateDirectory(rutaExportacion);

            //Creamos el documento XML
            XmlTextWriter escritor = new XmlTextWriter(rutaExportacion + "index.xml", Encoding.UTF8);
            // Attributes must be written before the first child element, so tipo_fondo and fondo
            // come before "items".
            escritor.WriteStartDocument(false);
            escritor.Formatting = Formatting.Indented;
            escritor.WriteStartElement("nivel");
            escritor.WriteAttributeString("tipo", "eleccion libre");
            escritor.WriteAttributeString("nombre", Nombre);
            escritor.WriteAttributeString("texto", Texto);


            if (!esEdicion)
            {
                if (tieneImagenFondo())
                {
                    escritor.WriteAttributeString("tipo_fondo", "imagen");
                    //Se almacena el path en relativo a la aplicación
                    escritor.WriteAttributeString("fondo", rutaExportacion + nombreArchivo(Fondo));
                    //Movemos en la imagen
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

            foreach (ItemEleccionLibre i in elecciones)
            {
                escritor.WriteStartElement("eleccion");
                escritor.WriteAttributeString("nombre", i.Nombre);

                if (!esEdicion)
                {
                    escritor.WriteAttributeString("imagen", rutaExportacion + nombreArchivo(i.Imagen));
                    //Movemos la imagen
                    moverImagen(i.Imagen, rutaExportacion + nombreArchivo(i.Imagen));

                }
                else
                {
                    escritor.WriteAttributeString("imagen", rutaEdicion + nombreArchivo(i.Imagen));
                    //Movemos la imagen
                    moverImagen(i.Imagen, rutaExportacion + nombreArchivo(i.Imagen));
                }


                escritor.WriteAttributeString("texto", i.Texto);

                if (!esEdicion)
                    escritor.WriteAttributeString("rutaSiguiente", i.SiguienteNivel.obtenerRutaNivel());
                else
                    escritor.WriteAttributeString("rutaSiguiente", i.SiguienteNivel.obtenerRutaEdicion());

                escritor.WriteEndElement();
            }

            escritor.WriteEndElement();

            escritor.WriteEndElement();

            // The writer is closed before the next levels are written, so only one file is open at
            // a time. Recursion follows the level graph with no visited set, so it needs the graph
            // to have no cycles.
            escritor.Flush();
            escritor.Close();

            //Exportamos los niveles siguientes sólo si existen
            foreach (ItemEleccionLibre i in elecciones)
            {
                if (i.SiguienteNivel != null) i.SiguienteNivel.escribirXML(esEdicion);
            }

        }
    }
}
