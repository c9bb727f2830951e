using System;
using System.IO;
using System.Xml;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Base level. Holds the shared display data, the links to the previous and next levels, and
    /// the writing of its folder.
    /// </summary>
    public class Nivel : object{

        protected String fondo;
        protected String nombre;
        protected String texto;
        protected Nivel siguienteNivel;
        protected int colorFondo;
        protected Nivel nivelAnterior;
        protected string tipoFondo;

        public string Fondo
        {
            get { return fondo; }
            set { fondo = value; }
        }
        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }
        public string Texto
        {
            get { return texto; }
            set { texto = value; }
        }
        public Nivel SiguienteNivel
        {
            get { return siguienteNivel; }
            set { siguienteNivel = value; }
        }
        public int ColorFondo
        {
            get { return colorFondo; }
            set { colorFondo = value; }
        }
        public Nivel NivelAnterior
        {
            get { return nivelAnterior; }
            set { nivelAnterior = value; }
        }
        public string TipoFondo
        {
            get { return tipoFondo; }
            set { tipoFondo = value; }
        }

        /// <summary>
        /// A colour of 0 means the level uses a background image (see tieneImagenFondo).
        /// </summary>
        public Nivel(){
            colorFondo = 0;
        }

        /// <summary>
        /// Subclasses override this to report whether every required field is filled. The base
        /// level always reports false.
        /// </summary>
        public virtual Boolean estaImplementado()
        {
            return false;
        }

        public override string ToString()
        {
            return nombre;
        }

        /// <summary>
        /// Any copy failure, such as an existing destination or a missing source, is swallowed, so
        /// the caller gets no sign that the copy did not happen.
        /// </summary>
        protected void moverImagen(string fuente, string destino)
        {
            try
            {
                File.Copy(fuente,destino);                
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Returns the text after the last separator. A path with no separator is returned whole.
        /// </summary>
        protected string nombreArchivo(string p)
        {
            string path = p;

           string[] pathSplit= path.Split('\\', '/');
            string nombre = pathSplit[pathSplit.Length-1];
            return nombre;
        }


        /// <summary>
        /// A zero colour is the marker for "image background". Any non-zero colour means a plain
        /// colour is used.
        /// </summary>
        public bool tieneImagenFondo()
        {
            if (ColorFondo == 0) return true;
            else return false;
        }

        /// <summary>
        /// Compares the exact runtime type, so a further subclass of any of these gets "". This
        /// text is written into the log as tipo_nivel and matched again by RegistrarHS.
        /// </summary>
        public string getTipo()
        {
            if (this.GetType().Equals(new NivelExplicacion().GetType())) return "Explicación";
            else if (this.GetType().Equals(new NivelClasificacion().GetType())) return "Clasificación";
            else if (this.GetType().Equals(new NivelOrdenacion().GetType())) return "Ordenación";
            else if (this.GetType().Equals(new NivelColaboracion().GetType())) return "Colaboración";
            else if (this.GetType().Equals(new NivelEleccionLibre().GetType())) return "Elección Libre";
            else if (this.GetType().Equals(new NivelEleccionUnica().GetType())) return "Elección Única";
            else return "";
        }

        /// <summary>
        /// Subclasses write their index.xml into obtenerRutaNivel() and then the levels that
        /// follow. The base level writes nothing.
        /// </summary>
        public virtual void escribirXML(bool esEdicion)
        {
        }

        /// <summary>
        /// Creates this level's folder and index.xml, and opens its "nivel" element with the type,
        /// name, text and background, copying a background image into the folder.
        /// </summary>
        protected XmlTextWriter empezarXML(string tipo, bool esEdicion)
        {
            Directory.CreateDirectory(obtenerRutaNivel());
            XmlTextWriter escritor = new XmlTextWriter(obtenerRutaNivel() + "index.xml", System.Text.Encoding.UTF8);
            escritor.WriteStartDocument(false);
            escritor.Formatting = Formatting.Indented;
            escritor.WriteStartElement("nivel");
            escritor.WriteAttributeString("tipo", tipo);
            escritor.WriteAttributeString("nombre", nombre);
            escritor.WriteAttributeString("texto", texto);
            escritor.WriteAttributeString("tipo_fondo", tieneImagenFondo() ? "imagen" : "color");
            escritor.WriteAttributeString("fondo", tieneImagenFondo() ? copiarImagen(fondo, esEdicion) : colorFondo.ToString());
            return escritor;
        }

        /// <summary>
        /// Copies an image into this level's folder and returns the path to record for it: in
        /// that folder, or where the folder will be once an edited story is renamed.
        /// </summary>
        protected string copiarImagen(string imagen, bool esEdicion)
        {
            moverImagen(imagen, obtenerRutaNivel() + nombreArchivo(imagen));
            return (esEdicion ? obtenerRutaEdicion() : obtenerRutaNivel()) + nombreArchivo(imagen);
        }

        /// <summary>
        /// Closes the "nivel" element and the file, then writes the level that follows.
        /// </summary>
        protected void terminarXML(XmlTextWriter escritor, bool esEdicion)
        {
            escritor.WriteEndElement();
            escritor.Flush();
            escritor.Close();
            if (siguienteNivel != null) siguienteNivel.escribirXML(esEdicion);
        }

        /// <summary>
        /// The folder of this level, ending in a separator: each level sits in a subfolder, named
        /// after it, of the level before it. Files are written here.
        /// </summary>
        public virtual string obtenerRutaNivel()
        {
            return nivelAnterior.obtenerRutaNivel() + nombre + "/";
        }

        /// <summary>
        /// The same folder once an edited story has its final name. It is only recorded in the
        /// XML, while the files are written under obtenerRutaNivel.
        /// </summary>
        public virtual string obtenerRutaEdicion()
        {
            return nivelAnterior.obtenerRutaEdicion() + nombre + "/";
        }
    }
}
