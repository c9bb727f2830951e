using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
namespace Juego_AutGame
{
    /// <summary>
    /// Builds a linked chain of levels from a tree of folders, each holding an index.xml whose
    /// "nivel" element names its type; a level's next step is its first subfolder.
    /// </summary>
    public class CargadorHistoriaXML
    {
        private string nombre_nivel, path_inicial;
        private Dictionary<object, Nivel> diccionario;

        public Dictionary<object, Nivel> Diccionario
        {
            get { return diccionario; }
        }

        public CargadorHistoriaXML(string nombre_nivel)
        {
            this.nombre_nivel = nombre_nivel;
            diccionario = new Dictionary<object, Nivel>();
            cargarPath();
        }

        private void cargarPath()
        {
            // Example: with nombre_nivel "Cuento", the path is
            // path_base\Historias\Cuento\index.xml.
            path_inicial = Principal.path_base + "/Historias/" + nombre_nivel + "/index.xml";
        }

        /// <summary>
        /// Metodo que se encarga de parsear el archivo de la historiaX asociado al nombre con el que se construyo el objeto.
        /// </summary>
        public Nivel cargar()
        {
            // The root index.xml must have tipo "historia"; any other type makes this cast throw,
            // and an unknown type returns null, which the cast passes through.
            NivelHistoriaSocial n = (NivelHistoriaSocial) cargarSiguiente(path_inicial);
            return n;

        }

        /// <summary>
        /// Each choice names its own branch folder in rutaSiguiente, so this level holds one
        /// following level per choice instead of using a subfolder.
        /// </summary>
        private NivelEleccionLibre cargarEleccionLibre(string path_xml)
        {
            NivelEleccionLibre n;
            string nombre, texto, fondo, tipo;
            XmlDocument xmldocument = new XmlDocument();
            xmldocument.Load(path_xml + "/index.xml");
            XmlNodeList nec = xmldocument.GetElementsByTagName("nivel");

            tipo = nec[0].Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            nombre = nec[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            texto = nec[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            fondo = nec[0].Attributes.GetNamedItem("fondo").InnerText.Trim();

            n = new NivelEleccionLibre();
            n.Nombre = nombre;
            //comprobando el tipo de fondo por el que apuesta
            if (tipo.Equals("imagen")) n.Fondo = fondo; else n.ColorFondo = int.Parse(fondo);

            n.Texto = texto;
            n.TipoFondo = tipo;

            //obteniendo sus hijos
            XmlNodeList eleccionesXML = xmldocument.GetElementsByTagName("eleccion");
            string nombreY, imagenY, textoY, rutaSiguiente;
            Nivel siguiente;
            ItemEleccionLibre iel;
            foreach (XmlElement ele in eleccionesXML)
            {
                nombreY = ele.Attributes.GetNamedItem("nombre").InnerText.Trim();
                imagenY = ele.Attributes.GetNamedItem("imagen").InnerText.Trim();
                textoY = ele.Attributes.GetNamedItem("texto").InnerText.Trim();
                rutaSiguiente = ele.Attributes.GetNamedItem("rutaSiguiente").InnerText.Trim();

                // A rutaSiguiente whose type is unknown yields null here and the next line throws.
                siguiente = cargarSiguiente(rutaSiguiente);
                siguiente.NivelAnterior = n;

                iel = new ItemEleccionLibre(nombreY, textoY, imagenY, siguiente);
                n.Elecciones.Add(iel);
            }
            return n;
        }

        /// <summary>
        /// Metodo que segun el tipo del siguiente nodo invocara a los diferentes parseadores de nodos custom.
        /// </summary>
        /// <param name="path_siguiente">Ruta donde esta el siguiente archivo. No hace falta incluir "\index.xml" al final de la ruta</param>
        /// <returns></returns>
        private Nivel cargarSiguiente(string path_siguiente)
        {
            string tipoSiguiente = obtenerTipo(path_siguiente);
            switch (tipoSiguiente)
            {
                case "historia":
                    // The "historia" case ignores path_siguiente and always rereads path_inicial,
                    // so it only makes sense for the root.
                    return cargarHS();
                case "eleccion libre":
                    return cargarEleccionLibre(path_siguiente);
                case "eleccion unica":
                    return cargarEleccionUnica(path_siguiente);
                case "ordenacion":
                    return cargarOrdenacion(path_siguiente);
                case "explicacion":
                    return cargarExplicacion(path_siguiente);
                case "clasificacion":
                    return cargarClasificador(path_siguiente);
                case "colaboracion":
                    return cargarColaboracion(path_siguiente);
                default:
                    return null;
            }
        }

        private string obtenerTipo(string path_siguiente)
        {
            XmlDocument xmldocument = new XmlDocument();
            // Accepts either a folder or a direct file path: the folder form is tried first, and
            // any failure falls back to loading the path as given, whose own exception then
            // propagates.
            try
            {
                xmldocument.Load(path_siguiente + "/index.xml");
            }
            catch (Exception)
            {
                xmldocument.Load(path_siguiente);
            }

            XmlNodeList nec = xmldocument.GetElementsByTagName("nivel");

            // Only the first "nivel" element is read; a file without one throws on the index.
            string tipo = nec[0].Attributes.GetNamedItem("tipo").InnerText.Trim();
            return tipo;
        }

        /// <summary>
        /// Método que parsea el contenido de los niveles de tipo explicacion dentro de una historia social.
        /// </summary>
        /// <param name="path_xml">String que contiene el path de la carpeta del index.xml asociado a este nivel</param>
        /// <returns>NivelExplicacion en funcion de los parametros de texto de cada nivel.</returns>
        private NivelExplicacion cargarExplicacion(string path_xml)
        {
            NivelExplicacion ne;
            string nombre, texto, fondo, tipo;
            XmlDocument xmldocument = new XmlDocument();
            xmldocument.Load(path_xml + "/index.xml");
            XmlNodeList nec = xmldocument.GetElementsByTagName("nivel");

            tipo = nec[0].Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            nombre = nec[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            texto = nec[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            fondo = nec[0].Attributes.GetNamedItem("fondo").InnerText.Trim();

            ne = new NivelExplicacion();
            ne.Nombre = nombre;
            //comprobando el tipo de fondo por el que apuesta
            if (tipo.Equals("imagen")) ne.Fondo = fondo; else ne.ColorFondo = int.Parse(fondo);

            ne.Texto = texto;
            ne.TipoFondo = tipo;

            // Directory.GetDirectories gives no order guarantee, so a level folder should hold at
            // most one subfolder or the chosen successor may vary.
            string[] directorios = Directory.GetDirectories(path_xml);
            if (directorios.Length > 0)
            {
                Nivel nivelAux = cargarSiguiente(directorios[0]);
                ne.SiguienteNivel = nivelAux;
                nivelAux.NivelAnterior = ne;
            }
            return ne;
        }

        /// <summary>
        /// Método que parsea el contenido de los niveles de tipo eleccion unica dentro de una historia social.
        /// </summary>
        /// <param name="path_xml">String que contiene el path de la carpeta del index.xml asociado a este nivel</param>
        /// <returns>NivelEleccionUnica en funcion de los parametros de texto de cada nivel.</returns>
        private NivelEleccionUnica cargarEleccionUnica(string path_xml)
        {
            NivelEleccionUnica neu;
            string nombre, texto, fondo, tipo;
            XmlDocument xmldocument = new XmlDocument();
            xmldocument.Load(path_xml + "/index.xml");
            XmlNodeList nec = xmldocument.GetElementsByTagName("nivel");

            tipo = nec[0].Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            nombre = nec[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            texto = nec[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            fondo = nec[0].Attributes.GetNamedItem("fondo").InnerText.Trim();

            neu = new NivelEleccionUnica();
            neu.Nombre = nombre;
            //comprobando el tipo de fondo por el que apuesta
            if (tipo.Equals("imagen")) neu.Fondo = fondo; else neu.ColorFondo = int.Parse(fondo);

            neu.Texto = texto;
            neu.TipoFondo = tipo;

            //obteniendo sus hijos
            XmlNodeList eleccionesXML = xmldocument.GetElementsByTagName("eleccion");
            string nombreY, imagenY, textoY;
            ItemEleccion ie;
            foreach (XmlElement ele in eleccionesXML)
            {
                nombreY = ele.Attributes.GetNamedItem("nombre").InnerText.Trim();
                imagenY = ele.Attributes.GetNamedItem("imagen").InnerText.Trim();
                textoY = ele.Attributes.GetNamedItem("texto").InnerText.Trim();

                ie = new ItemEleccion(nombreY, textoY, imagenY);
                neu.Elecciones.Add(ie);
            }
            //obtenemos su eleccion correcta
            XmlNodeList correctoXML = xmldocument.GetElementsByTagName("itemCorrecto");
            // The file must contain an itemCorrecto element, otherwise indexing the empty list
            // throws.
            string nombreCorrecto = correctoXML[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            // buscarEleccion returns null when no choice matches the itemCorrecto name, leaving
            // the level without a correct answer.
            ItemEleccion correcto = neu.buscarEleccion(nombreCorrecto);
            neu.ItemCorrecto = correcto;

            //obtenemos su hijo (si lo tiene) y su registro para mandarlos al cargador
            string[] directorios = Directory.GetDirectories(path_xml);
            if (directorios.Length > 0)
            {
                Nivel nivelAux = cargarSiguiente(directorios[0]);
                neu.SiguienteNivel = nivelAux;
                nivelAux.NivelAnterior = neu;
            }
            return neu;
        }

        /// <summary>
        /// Método que parsea el contenido de los niveles de tipo ordenacion dentro de una historia social.
        /// </summary>
        /// <param name="path_xml">String que contiene el path de la carpeta del index.xml asociado a este nivel</param>
        /// <returns>NivelOrdenacion en funcion de los parametros de texto de cada nivel.</returns>
        private NivelOrdenacion cargarOrdenacion(string path_xml)
        {
            NivelOrdenacion no;
            string nombre, texto, fondo, tipo;
            XmlDocument xmldocument = new XmlDocument();
            xmldocument.Load(path_xml + "/index.xml");
            XmlNodeList nec = xmldocument.GetElementsByTagName("nivel");

            tipo = nec[0].Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            nombre = nec[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            texto = nec[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            fondo = nec[0].Attributes.GetNamedItem("fondo").InnerText.Trim();

            no = new NivelOrdenacion();
            no.Nombre = nombre;
            //comprobando el tipo de fondo por el que apuesta
            if (tipo.Equals("imagen")) no.Fondo = fondo; else no.ColorFondo = int.Parse(fondo);

            no.Texto = texto;
            no.TipoFondo = tipo;

            //obteniendo sus hijos
            XmlNodeList eleccionesXML = xmldocument.GetElementsByTagName("item");
            string nombreY, imagenY, textoY, posicionY;
            ItemOrdenacion io;
            foreach (XmlElement ele in eleccionesXML)
            {
                nombreY = ele.Attributes.GetNamedItem("nombre").InnerText.Trim();
                imagenY = ele.Attributes.GetNamedItem("imagen").InnerText.Trim();
                textoY = ele.Attributes.GetNamedItem("texto").InnerText.Trim();
                posicionY = ele.Attributes.GetNamedItem("posicion").InnerText.Trim();

                io = new ItemOrdenacion(nombreY, textoY, imagenY);
                // posicion must be an integer string; it gives the item's place in the intended
                // order.
                io.Posicion = int.Parse(posicionY);
                no.Items.Add(io);
            }
            //obtenemos su hijo (si lo tiene) y su registro para mandarlos al cargador
            string[] directorios = Directory.GetDirectories(path_xml);
            if (directorios.Length > 0)
            {
                Nivel nivelAux = cargarSiguiente(directorios[0]);
                no.SiguienteNivel = nivelAux;
                nivelAux.NivelAnterior = no;
            }
            return no;
        }

        private NivelColaboracion cargarColaboracion(string path_xml)
        {
            NivelColaboracion nc;
            string nombre, texto, fondo, tipo;
            XmlDocument xmldocument = new XmlDocument();
            xmldocument.Load(path_xml + "/index.xml");
            XmlNodeList nec = xmldocument.GetElementsByTagName("nivel");

            tipo = nec[0].Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            nombre = nec[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            texto = nec[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            fondo = nec[0].Attributes.GetNamedItem("fondo").InnerText.Trim();

            nc = new NivelColaboracion();
            nc.Nombre = nombre;
            //comprobando el tipo de fondo por el que apuesta
            if (tipo.Equals("imagen")) nc.Fondo = fondo; else nc.ColorFondo = int.Parse(fondo);

            nc.Texto = texto;
            nc.TipoFondo = tipo;

            //obteniendo sus hijos
            XmlNodeList eleccionesXML = xmldocument.GetElementsByTagName("item");
            string nombreY, imagenY, posicionY, construidoY, fraseY;
            ItemColaboracion ick;
            foreach (XmlElement ele in eleccionesXML)
            {
                nombreY = ele.Attributes.GetNamedItem("nombre").InnerText.Trim();
                imagenY = ele.Attributes.GetNamedItem("imagen").InnerText.Trim();
                posicionY = ele.Attributes.GetNamedItem("posicion").InnerText.Trim();
                construidoY = ele.Attributes.GetNamedItem("imagenConstruida").InnerText.Trim();
                fraseY = ele.Attributes.GetNamedItem("frase").InnerText.Trim();

                ick = new ItemColaboracion(nombreY, imagenY, construidoY, fraseY);
                ick.Posicion = int.Parse(posicionY);
                nc.Items.Add(ick);
            }
            //obtenemos su hijo (si lo tiene) y su registro para mandarlos al cargador
            string[] directorios = Directory.GetDirectories(path_xml);
            if (directorios.Length > 0)
            {
                Nivel nivelAux = cargarSiguiente(directorios[0]);
                nc.SiguienteNivel = nivelAux;
                nivelAux.NivelAnterior = nc;
            }
            return nc;
        }

        /// <summary>
        /// Método que parsea el contenido de los niveles de tipo clasificacion dentro de una historia social.
        /// </summary>
        /// <param name="path_xml">String que contiene el path de la carpeta del index.xml asociado a este nivel</param>
        /// <returns>NivelClasificacion en funcion de los parametros de texto de cada nivel.</returns>
        private NivelClasificacion cargarClasificador(string path_xml)
        {
            NivelClasificacion c;
            string nombre, texto, fondo, tipo;
            XmlDocument xmldocument = new XmlDocument();
            xmldocument.Load(path_xml + "/index.xml");
            XmlNodeList nec = xmldocument.GetElementsByTagName("nivel");

            nombre = nec[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            texto = nec[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            tipo = nec[0].Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            fondo = nec[0].Attributes.GetNamedItem("fondo").InnerText.Trim();

            c = new NivelClasificacion();
            c.Nombre = nombre;
            //comprobando el tipo de fondo por el que apuesta
            if (tipo.Equals("imagen")) c.Fondo = fondo; else c.ColorFondo = int.Parse(fondo);

            c.Texto = texto;
            c.TipoFondo = tipo;

            //obteniendo sus hijos categorias
            XmlNodeList nodosCategorias = xmldocument.GetElementsByTagName("clasificador");
            foreach (XmlElement ele in nodosCategorias)
            {
                nombre = ele.Attributes.GetNamedItem("nombre").InnerText.Trim();
                fondo = ele.Attributes.GetNamedItem("imagen").InnerText.Trim();
                texto = ele.Attributes.GetNamedItem("texto").InnerText.Trim();

                ItemCategoria iclas = new ItemCategoria(nombre, texto, fondo);
                c.ItemsCategorias.Add(iclas);
            }
            //obteniendo sus hijos items
            nodosCategorias = xmldocument.GetElementsByTagName("item");
            foreach (XmlElement ele in nodosCategorias)
            {
                nombre = ele.Attributes.GetNamedItem("nombre").InnerText.Trim();
                fondo = ele.Attributes.GetNamedItem("imagen").InnerText.Trim();
                texto = ele.Attributes.GetNamedItem("texto").InnerText.Trim();
                string nombreCategoria = ele.Attributes.GetNamedItem("categoria").InnerText.Trim();

                ItemClasificacion iclas = new ItemClasificacion(nombre, texto, fondo);
                // An item whose category name matches no clasificador gets a null Categoria.
                iclas.Categoria = c.buscarItemCategoria(nombreCategoria);
                c.Items.Add(iclas);
            }
            //obtenemos su hijo (si lo tiene) y su registro para mandarlos al cargador
            string[] directorios = Directory.GetDirectories(path_xml);
            if (directorios.Length > 0)
            {
                Nivel nivelAux = cargarSiguiente(directorios[0]);
                c.SiguienteNivel = nivelAux;
                nivelAux.NivelAnterior = c;
            }
            return c;
        }

        /// <summary>
        /// Método que parsea el contenido de los niveles de historias socialess dentro de una padre de historias socialess.
        /// </summary>
        /// <returns>NivelHistoriaSocial en funcion de los parametros de texto de cada nivel.</returns>
        private NivelHistoriaSocial cargarHS()
        {
            NivelHistoriaSocial hs;
            string nombre, texto;

            XmlDocument xmldocument = new XmlDocument();
            xmldocument.Load(path_inicial);
            XmlNodeList nec = xmldocument.GetElementsByTagName("nivel");

            nombre = nec[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            texto = nec[0].Attributes.GetNamedItem("texto").InnerText.Trim();

            hs = new NivelHistoriaSocial();
            hs.Nombre = nombre;
            hs.Texto = texto;

            //obteniendo su hijo (si lo tiene) y su registro para mandarlo al cargador
            string[] directorios = Directory.GetDirectories(Principal.path_base + "/Historias/" + nombre_nivel + "/");
            if (directorios.Length > 0)
            {
                Nivel nivelAux = cargarSiguiente(directorios[0]);
                hs.SiguienteNivel = nivelAux;
                nivelAux.NivelAnterior = hs;
            }
            return hs;
        }
    }
}
