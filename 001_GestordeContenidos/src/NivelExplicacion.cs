/*
 * Describes an explanation level, which has only a name, a text and a background and no items.
 * estaImplementado checks that these are filled in. escribirXML writes them as a single nivel
 * element of tipo "explicacion" into index.xml under obtenerRutaNivel() and copies any background
 * image beside it. It then passes the same edit flag to siguienteNivel, so calling it on the first
 * level writes the whole chain.
 */
using System;
using System.Text;

using System.IO;
using System.Xml;

namespace Gestor_de_Contenidos
{
    public class NivelExplicacion : Nivel
    {
        public NivelExplicacion()
        {
        }

        public override bool estaImplementado()
        {
            // Valid only when name and text are non-empty and the background is set: a non-empty
            // fondo when tieneImagenFondo() is true, otherwise a nonzero colorFondo.
            if (this.nombre == null || this.nombre.Equals("") || this.texto == null || this.texto.Equals("") || !(!tieneImagenFondo() || (this.fondo != null && !this.fondo.Equals(""))) || !(tieneImagenFondo() || colorFondo != 0)) return false;
            return true;
        }

        public override void escribirXML(bool esEdicion)
        {
            String rutaNivel = obtenerRutaNivel();
            String rutaDestEd = "";
            if (esEdicion) rutaDestEd = obtenerRutaEdicion();
            System.IO.Directory.CreateDirectory(rutaNivel);


            XmlTextWriter xmlW = new XmlTextWriter(rutaNivel + "index.xml", System.Text.Encoding.UTF8);
            xmlW.WriteStartDocument(false);
            xmlW.Formatting = Formatting.Indented;

            xmlW.WriteStartElement("nivel");
            xmlW.WriteAttributeString("tipo", "explicacion");
            xmlW.WriteAttributeString("nombre", this.Nombre);
            xmlW.WriteAttributeString("texto", this.Texto);

            if (!esEdicion)
            {
                if (tieneImagenFondo())
                {
                    xmlW.WriteAttributeString("tipo_fondo", "imagen");
                    xmlW.WriteAttributeString("fondo", rutaNivel + nombreArchivo(this.Fondo));
                    moverImagen(this.Fondo, rutaNivel + nombreArchivo(this.Fondo));
                }
                else
                {
                    xmlW.WriteAttributeString("tipo_fondo", "color");
                    xmlW.WriteAttributeString("fondo", this.colorFondo.ToString());
                }
            }
            else
            {
                if (tieneImagenFondo())
                {
                    xmlW.WriteAttributeString("tipo_fondo", "imagen");
                    // In an edit the XML records the file under the obtenerRutaEdicion() folder,
                    // while the image itself is written under rutaNivel.
                    xmlW.WriteAttributeString("fondo", rutaDestEd + nombreArchivo(this.Fondo));
                    moverImagen(this.Fondo, rutaNivel + nombreArchivo(this.Fondo));
                }
                else
                {
                    xmlW.WriteAttributeString("tipo_fondo", "color");
                    xmlW.WriteAttributeString("fondo", this.colorFondo.ToString());
                }
            }

            xmlW.WriteEndElement();

            xmlW.Flush();
            xmlW.Close();

            if (this.siguienteNivel != null) this.siguienteNivel.escribirXML(esEdicion);
        }
    }
}
