/*
 * Base level: it holds a name, a text, a background and links to the next and previous levels, and
 * writes a per-session XML log. escribirInicioRegistro begins a log file with a root inicio
 * element and closes the writer. RegistrarMJ then adds registro elements straight under that root,
 * while registrarNivelHS adds a nivel element that RegistrarHS later finds by name and type to
 * append registro elements beneath it. Each logging method reloads and saves the whole file, and
 * does nothing when Principal.REGISTRO_ACTIVADO is false.
 */
using System;
using System.IO;
using System.Xml;

using Microsoft.Xna.Framework.Graphics;

namespace Juego_AutGame
{
    public class Nivel : object{

        protected String fondo;
        protected String nombre;
        protected String texto;
        protected Nivel siguienteNivel;
        /// <summary>
        /// Zero means the level uses a background image instead of a colour; see tieneImagenFondo.
        /// </summary>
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

        public Nivel(){
            colorFondo = 0;
        }

        /// <summary>
        /// The base level never counts as complete; subclasses check their own required data.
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
        /// Copies and does not move; any exception, such as the one for an existing destination
        /// file, is caught, and the caller gets no signal.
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
        /// Returns the text after the last backslash, so imgs\fondo.png gives fondo.png; a path
        /// that uses only forward slashes comes back whole.
        /// </summary>
        protected string nombreArchivo(string p)
        {
            string path = p;

           string[] pathSplit= path.Split('\\');
            string nombre = pathSplit[pathSplit.Length-1];
            return nombre;
        }


        public bool tieneImagenFondo()
        {
            if (ColorFondo == 0) return true;
            else return false;
        }

        public string getTipo()
        {
            // Compares the runtime type with a fresh instance of each known subclass, so a further
            // subclass of any of these returns the empty string and not its parent's label.
            if (this.GetType().Equals(new NivelExplicacion().GetType())) return "Explicación";
            else if (this.GetType().Equals(new NivelClasificacion().GetType())) return "Clasificación";
            else if (this.GetType().Equals(new NivelOrdenacion().GetType())) return "Ordenación";
            else if (this.GetType().Equals(new NivelColaboracion().GetType())) return "Colaboración";
            else if (this.GetType().Equals(new NivelEleccionLibre().GetType())) return "Elección Libre";
            else if (this.GetType().Equals(new NivelEleccionUnica().GetType())) return "Elección Única";
            else return "";
        }

        /// <summary>
        /// Writes the root inicio element carrying this level's name and closes the writer; every
        /// later logging method looks that element up by tag, so this must run first on a file.
        /// </summary>
        public virtual void escribirInicioRegistro(XmlTextWriter myXmlTextWriter)
        {

            if (Principal.REGISTRO_ACTIVADO)
            {
                //Empiezo a escribir en el fichero.

                myXmlTextWriter.WriteStartDocument(false);

                // Obligamos al escritor a que realice por nosotros la indentación del documento.
                myXmlTextWriter.Formatting = Formatting.Indented;

                myXmlTextWriter.WriteStartElement("inicio");
                myXmlTextWriter.WriteAttributeString("nombre", this.Nombre);

                //Acabamos la entrada.
                myXmlTextWriter.WriteEndElement();
                //Copiamos el texto del buffer en el documento
                myXmlTextWriter.Flush();        
                //Cerramos el fichero.
                myXmlTextWriter.Close();
            }

        }

        public virtual void RegistrarMJ(String[] ids, String[] values,string path)
        {            
            if (Principal.REGISTRO_ACTIVADO)
            {
                //Guardar en el archivo.xml sin sobreescribir
               XmlDocument doc = new XmlDocument();
               // With no resolver set, external resources referenced by the file are not fetched
               // while it loads.
               doc.XmlResolver = null;
               doc.Load(path);

               // Takes the first inicio element; it is null unless the file was begun by
               // escribirInicioRegistro.
               XmlNode root = doc.GetElementsByTagName("inicio")[0];               
               // The element name is also passed as the namespace URI, so the element carries that
               // namespace.
               XmlNode node = doc.CreateNode(XmlNodeType.Element, "registro", "registro");

               // ids and values are paired by index, so values needs at least as many entries as
               // ids; ids {"t","ok"} with values {"12","1"} give one registro element with t="12"
               // and ok="1".
               for (int i = 0; i < ids.Length; i++)
               {
                   XmlAttribute id = doc.CreateAttribute(ids[i]);
                   id.Value = values[i];
                   node.Attributes.Append(id);
                   root.AppendChild(node);
               }

               doc.Save(path);
            }
        }

        /// <summary>
        /// Adds a nivel element with the given level's name and its getTipo label as tipo_nivel,
        /// then returns it; RegistrarHS later finds this element by those same two values. Returns
        /// null when logging is off.
        /// </summary>
        public XmlNode registrarNivelHS(Nivel nivel,string path)
        {
            if (Principal.REGISTRO_ACTIVADO)
            {
                //Guardar en el archivo.xml sin sobreescribir
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                XmlNode root = doc.GetElementsByTagName("inicio")[0];
                XmlNode node = doc.CreateNode(XmlNodeType.Element, "nivel", "nivel");
                XmlAttribute nivel_no = doc.CreateAttribute("nombre");
                nivel_no.Value = nivel.Nombre;
                node.Attributes.Append(nivel_no);
                root.AppendChild(node);


                XmlAttribute nivel_tipo = doc.CreateAttribute("tipo_nivel");
                nivel_tipo.Value = nivel.getTipo();
                node.Attributes.Append(nivel_tipo);
                root.AppendChild(node);
                doc.Save(path);

                return node;
            }//Cerramos del SI.

            else return null;
        }

        public virtual void RegistrarHS(String[] ids, String[] values, string path, string nombre_nivel, string nivel_tipo)
        {
            if (Principal.REGISTRO_ACTIVADO)
            {
                //Guardar en el archivo.xml
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);

                //Nodo donde Guardar Registro
                XmlNode node_padre=null;

                //Buscamos el Nodo nivel guardado.
                XmlNode root = doc.GetElementsByTagName("inicio")[0];
                // Every child of inicio is checked and the last match wins, so a level logged
                // twice with the same name and type gets its records under the later nivel
                // element. The cast to XmlElement requires inicio to hold only elements.
                foreach (XmlElement nivel in root.ChildNodes)
                {
                    //Si es el mismo nombre y tipo de nivel lo reemplazo.
                    if (nivel.GetAttribute("nombre").Equals(nombre_nivel) && nivel.GetAttribute("tipo_nivel").Equals(nivel_tipo))
                    {
                        node_padre = nivel;
                    }                            
                }//Cerramos el foreach

                //Si encuentro el nodo guardado creo el registro
                if (node_padre != null)
                {
                    // Reached only when a matching nivel was found; otherwise nothing is written
                    // and the file stays as it was.
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, "registro", "registro");

                    for (int i = 0; i < ids.Length; i++)
                    {
                        XmlAttribute id = doc.CreateAttribute(ids[i]);
                        id.Value = values[i];
                        node.Attributes.Append(id);
                        node_padre.AppendChild(node);
                    } 

                    doc.Save(path);
                }
            }//Cerramos del SI.
        }
        

    }
}
