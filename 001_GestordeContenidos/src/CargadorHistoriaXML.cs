/*
 * Builds a linked chain of levels, plus a matching WinForms tree for display, from XML files in a
 * story folder under the application's base path. cargar starts at the story's index.xml. For each
 * file, cargarSiguiente reads the nivel tipo through obtenerTipo and hands off to the loader for
 * that kind of level. Each loader reads the common nivel attributes, adds a labelled TreeNode
 * under its parent, loads the next level recursively and links the two levels both ways. Every
 * node a loader creates is stored with its level in diccionario, so Nodo_raiz and Diccionario only
 * hold data after cargar has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;
namespace Gestor_de_Contenidos
{
    public class CargadorHistoriaXML
    {
        /// <summary>
        /// nombre_nivel is the story folder name passed to the constructor; path_inicial is the
        /// full path of that folder's index.xml, built once by cargarPath.
        /// </summary>
        private String nombre_nivel, path_inicial;
        private Dictionary<TreeNode, Nivel> diccionario; //en caso de borrar o modificar, necesito recuperar su nivel correspondiente
        /// <summary>
        /// Root of the tree; it stays null until cargarHS creates it during cargar.
        /// </summary>
        private TreeNode nodo_raiz;
        /// <summary>
        /// Returns the live dictionary, which loaders fill in post-order: each loader adds its own
        /// entry only after the levels that follow it are loaded, so children go in before their
        /// parent.
        /// </summary>
        public Dictionary<TreeNode, Nivel> Diccionario { get { return this.diccionario; } }
        public TreeNode Nodo_raiz { get { return nodo_raiz; } }
        /// <summary>
        /// Nothing is read from disk here. For example, nombre_nivel "Cuento" gives path_inicial =
        /// Path_base + "Historias/Cuento/index.xml". Path_base is joined directly to "Historias/",
        /// so it has to end with a separator.
        /// </summary>
        public CargadorHistoriaXML(String nombre_nivel)
        {
            this.nombre_nivel = nombre_nivel;
            this.diccionario = new Dictionary<TreeNode, Nivel>();
            cargarPath();
        }

        private void cargarPath()
        {
            this.path_inicial = frm_principal.getInstance().Path_base + "Historias/" + this.nombre_nivel + "/index.xml";
        }
        public Nivel cargar()
        {
            // nodo_raiz is still null at this point. Only the "historia" branch ignores the node
            // argument and creates the root itself, so the initial index.xml is expected to
            // declare tipo "historia" for this cast and the rest of the load.
            NivelHistoriaSocial hs = (NivelHistoriaSocial)cargarSiguiente(path_inicial, nodo_raiz);
            
            return hs;
        }



        /// <summary>
        /// Loads a branching level. Instead of taking its next level from a subdirectory, each
        /// eleccion names its own continuation in rutaSiguiente, so the story can split into
        /// several chains below this node.
        /// </summary>
        private NivelEleccionLibre cargarEleccionLibre(TreeNode tnPadre, String path_xml)
        {
            XmlDocument xml = new XmlDocument();
            // path_xml is a level directory, and its index.xml holds the nivel element.
            xml.Load(path_xml + "/index.xml");
            XmlNodeList nodosNivel = xml.GetElementsByTagName("nivel");

            // Only the first nivel element is read. If an attribute is missing, GetNamedItem
            // returns null and the InnerText access throws, which ends the whole load.
            String tipo_fondo=nodosNivel[0].Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            String nombre = nodosNivel[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            String texto = nodosNivel[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            String fondo = nodosNivel[0].Attributes.GetNamedItem("fondo").InnerText.Trim(); 
            
            NivelEleccionLibre nIr_a_opciones = new NivelEleccionLibre();
            nIr_a_opciones.Nombre = nombre;
           
            // Any tipo_fondo other than "imagen" needs fondo to be integer text. For example,
            // tipo_fondo "color" with fondo "255" sets ColorFondo to 255, while a non-numeric
            // fondo throws FormatException.
            if (tipo_fondo.Equals("imagen"))
                nIr_a_opciones.Fondo =fondo;
            else
                nIr_a_opciones.ColorFondo = int.Parse(fondo);
            nIr_a_opciones.Texto = texto;

            TreeNode nuevoNodo = new TreeNode(nIr_a_opciones.Nombre + " (E.L.)");
            nuevoNodo.Expand();
            // The node is attached before the choices are read, so every branch loaded below can
            // hang under it in the tree.
            tnPadre.Nodes.Add(nuevoNodo);

            ///////////////////////////leemos las elecciones
            XmlNodeList elecciones = xml.GetElementsByTagName("eleccion");
            foreach (XmlElement item in elecciones)
            {
                String nombreEleccion = item.Attributes.GetNamedItem("nombre").InnerText.Trim();
                String imagenEleccion = item.Attributes.GetNamedItem("imagen").InnerText.Trim();
                String textoEleccion = item.Attributes.GetNamedItem("texto").InnerText.Trim();
                String rutaSiguiente = item.Attributes.GetNamedItem("rutaSiguiente").InnerText.Trim();
                //seguimos con el siguiente
                Nivel nSiguienteEleccion = cargarSiguiente(rutaSiguiente, nuevoNodo);
                // This back link makes this level the previous level of each branch's first level;
                // the forward links live only in the ItemEleccionLibre items.
                nSiguienteEleccion.NivelAnterior = nIr_a_opciones;
                ItemEleccionLibre item_eleccion = new ItemEleccionLibre(nombreEleccion, textoEleccion, imagenEleccion, nSiguienteEleccion);
                nIr_a_opciones.Elecciones.Add(item_eleccion);

            }
            this.diccionario.Add(nuevoNodo, nIr_a_opciones);
            return nIr_a_opciones;
        }
        /// <summary>
        /// Each comparison calls obtenerTipo again, so the file is parsed once per test until one
        /// matches. A "colaboracion" level is parsed seven times here before its loader parses it
        /// again. Any tipo not listed returns null.
        /// </summary>
        private Nivel cargarSiguiente(String path_siguiente, TreeNode treeNode)
        {
            // The "historia" branch ignores both arguments, because cargarHS always reads
            // path_inicial.
            if (this.obtenerTipo(path_siguiente).Equals("historia"))
                return cargarHS();
            if (this.obtenerTipo(path_siguiente).Equals("eleccion libre"))
                return cargarEleccionLibre(treeNode, path_siguiente);
            if (this.obtenerTipo(path_siguiente).Equals("eleccion unica"))
                return cargarEleccionUnica(treeNode, path_siguiente);
            if (this.obtenerTipo(path_siguiente).Equals("ordenacion"))
                return cargarOrdenacion(treeNode, path_siguiente);
            if (this.obtenerTipo(path_siguiente).Equals("explicacion"))
                return cargarExplicacion(treeNode, path_siguiente);
            if (this.obtenerTipo(path_siguiente).Equals("clasificacion"))
                return cargarClasificador(treeNode, path_siguiente);
            if (this.obtenerTipo(path_siguiente).Equals("colaboracion"))
                return cargarColaboracion(treeNode, path_siguiente);

            return null;
        }
        

        
        /// <summary>
        /// Returns the trimmed tipo attribute of the first nivel element. Callers compare it
        /// exactly and case-sensitively.
        /// </summary>
        private String obtenerTipo(String path_siguiente)
        {
            XmlDocument xml_siguiente = new XmlDocument();
            // The path is first treated as a level directory. For example,
            // ".../Historias/Cuento/Paso1" loads ".../Paso1/index.xml".
            try
            {
                xml_siguiente.Load(path_siguiente + "/index.xml");
            }
            catch (Exception) {
                // If the first load throws, the path itself is loaded as a file. This is how
                // path_inicial, which already ends in index.xml, gets read:
                // ".../index.xml/index.xml" fails and the fallback succeeds.
                xml_siguiente.Load(path_siguiente);
                
            }
            
            XmlNodeList nodos_siguiente = xml_siguiente.GetElementsByTagName("nivel");
            String tipo = nodos_siguiente[0].Attributes.GetNamedItem("tipo").InnerText.Trim();
            return tipo;

        }
      

        /// <summary>
        /// Loads a linear level that holds only text and background. Its next level comes from its
        /// first subdirectory.
        /// </summary>
        private NivelExplicacion cargarExplicacion(TreeNode tnPadre, String path_xml)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(path_xml + "/index.xml");
            XmlNodeList nodosNivel = xml.GetElementsByTagName("nivel");
            String tipo_fondo = nodosNivel[0].Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            String nombre = nodosNivel[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            String texto = nodosNivel[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            String fondo = nodosNivel[0].Attributes.GetNamedItem("fondo").InnerText.Trim();
            NivelExplicacion nExp = new NivelExplicacion();
            nExp.Nombre = nombre;
            if (tipo_fondo.Equals("imagen"))
                nExp.Fondo = fondo;
            else
                nExp.ColorFondo = int.Parse(fondo);
            nExp.Texto = texto;
            TreeNode nuevoNodo = new TreeNode(nExp.Nombre + " (Exp)");
            nuevoNodo.Expand();
            tnPadre.Nodes.Add(nuevoNodo);
            // Only directorios[0] is followed, and any other subdirectories are not loaded. With
            // no subdirectory the chain ends here and SiguienteNivel is left unset.
            string[] directorios=Directory.GetDirectories(path_xml);
            if (directorios.Length > 0)
            {
                Nivel nSigExplicacion = cargarSiguiente(directorios[0], nuevoNodo);
                nExp.SiguienteNivel = nSigExplicacion;
                nSigExplicacion.NivelAnterior = nExp;

            }
            this.diccionario.Add(nuevoNodo, nExp);
            return nExp;
        }
        /// <summary>
        /// Loads a single-answer level: the eleccion options, one marked correct, then the next
        /// level from the first subdirectory.
        /// </summary>
        private NivelEleccionUnica cargarEleccionUnica(TreeNode tnPadre, String path_xml)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(path_xml + "/index.xml");
            XmlNodeList nodosNivel = xml.GetElementsByTagName("nivel");
            String tipo_fondo = nodosNivel[0].Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            String nombre = nodosNivel[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            String texto = nodosNivel[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            String fondo = nodosNivel[0].Attributes.GetNamedItem("fondo").InnerText.Trim();
            NivelEleccionUnica nUnaEleccion = new NivelEleccionUnica();
            nUnaEleccion.Nombre = nombre;
            if (tipo_fondo.Equals("imagen"))
                nUnaEleccion.Fondo = fondo;
            else
                nUnaEleccion.ColorFondo = int.Parse(fondo);
            nUnaEleccion.Texto = texto;
            ///////////////////////////leemos las elecciones
            XmlNodeList elecciones = xml.GetElementsByTagName("eleccion");
            foreach (XmlElement item in elecciones)
            {
                String nombreEleccion = item.Attributes.GetNamedItem("nombre").InnerText.Trim();
                String imagenEleccion = item.Attributes.GetNamedItem("imagen").InnerText.Trim();
                String textoEleccion = item.Attributes.GetNamedItem("texto").InnerText.Trim();
                ItemEleccion item_eleccion = new ItemEleccion(nombreEleccion, textoEleccion, imagenEleccion);

                nUnaEleccion.Elecciones.Add(item_eleccion);

            }
            ///////////////////leemos el itemCorrecto
            XmlNodeList itemCorrecto = xml.GetElementsByTagName("itemCorrecto");
            String itemCorrectoNombre = itemCorrecto[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            ItemEleccion itemCorr = nUnaEleccion.buscarEleccion(itemCorrectoNombre);
            nUnaEleccion.ItemCorrecto = itemCorr;
            TreeNode nuevoNodo = new TreeNode(nUnaEleccion.Nombre + " (E.U.)");
            nuevoNodo.Expand();
            tnPadre.Nodes.Add(nuevoNodo);
            string[] directorios = Directory.GetDirectories(path_xml);
            if (directorios.Length > 0)
            {
                Nivel nSigExplicacion = cargarSiguiente(directorios[0], nuevoNodo);
                nUnaEleccion.SiguienteNivel = nSigExplicacion;
                nSigExplicacion.NivelAnterior = nUnaEleccion;

            }
            this.diccionario.Add(nuevoNodo, nUnaEleccion);
            return nUnaEleccion;

        }
        /// <summary>
        /// Loads an ordering level in which each item carries an integer posicion, then the next
        /// level from the first subdirectory.
        /// </summary>
        private NivelOrdenacion cargarOrdenacion(TreeNode tnPadre, String path_xml)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(path_xml + "/index.xml");
            XmlNodeList nodosNivel = xml.GetElementsByTagName("nivel");
            String tipo_fondo = nodosNivel[0].Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            String nombre = nodosNivel[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            String texto = nodosNivel[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            String fondo = nodosNivel[0].Attributes.GetNamedItem("fondo").InnerText.Trim();
            NivelOrdenacion nOrd= new NivelOrdenacion();
            nOrd.Nombre = nombre;
            if (tipo_fondo.Equals("imagen"))
                nOrd.Fondo = fondo;
            else
                nOrd.ColorFondo = int.Parse(fondo);
            nOrd.Texto = texto;
            
            ///////////////////////////leemos las elecciones
            XmlNodeList elecciones = xml.GetElementsByTagName("item");
            foreach (XmlElement item in elecciones)
            {
                String nombreItem= item.Attributes.GetNamedItem("nombre").InnerText.Trim();
                String imagenItem= item.Attributes.GetNamedItem("imagen").InnerText.Trim();
                String textoEleccion = item.Attributes.GetNamedItem("texto").InnerText.Trim();
                String ppc= item.Attributes.GetNamedItem("posicion").InnerText.Trim();
                ItemOrdenacion item_ord = new ItemOrdenacion(nombreItem,textoEleccion,imagenItem);
                // posicion must be integer text. For example, "2" becomes 2, and non-numeric text
                // throws FormatException.
                item_ord.Posicion = int.Parse(ppc);

                nOrd.Items.Add(item_ord);

            }
            
            TreeNode nuevoNodo = new TreeNode(nOrd.Nombre + " (Ord)");
            nuevoNodo.Expand();
            tnPadre.Nodes.Add(nuevoNodo);
            string[] directorios = Directory.GetDirectories(path_xml);
            if (directorios.Length > 0)
            {
                Nivel nSigExplicacion = cargarSiguiente(directorios[0], nuevoNodo);
                nOrd.SiguienteNivel = nSigExplicacion;
                nSigExplicacion.NivelAnterior = nOrd;

            }
            this.diccionario.Add(nuevoNodo, nOrd);
            return nOrd;
        }
        /// <summary>
        /// Loads a level whose items carry a posicion, an imagenConstruida and a frase, then the
        /// next level from the first subdirectory.
        /// </summary>
        private NivelColaboracion cargarColaboracion(TreeNode tnPadre, String path_xml)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(path_xml + "/index.xml");
            XmlNodeList nodosNivel = xml.GetElementsByTagName("nivel");
            String tipo_fondo = nodosNivel[0].Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            String nombre = nodosNivel[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            String texto = nodosNivel[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            String fondo = nodosNivel[0].Attributes.GetNamedItem("fondo").InnerText.Trim();
            NivelColaboracion nColab = new NivelColaboracion();
            nColab.Nombre = nombre;
            if (tipo_fondo.Equals("imagen"))
                nColab.Fondo = fondo;
            else
                nColab.ColorFondo = int.Parse(fondo);
            nColab.Texto = texto;

            ///////////////////////////leemos los ITEMS
            XmlNodeList elecciones = xml.GetElementsByTagName("item");
            foreach (XmlElement item in elecciones)
            {
                String nombreItem = item.Attributes.GetNamedItem("nombre").InnerText.Trim();
                String imagenItem = item.Attributes.GetNamedItem("imagen").InnerText.Trim();
                String posicionItem = item.Attributes.GetNamedItem("posicion").InnerText.Trim();
                String imagenConstruida= item.Attributes.GetNamedItem("imagenConstruida").InnerText.Trim();
                String frase= item.Attributes.GetNamedItem("frase").InnerText.Trim();
                // The argument order here is nombre, imagen, imagenConstruida, frase. It differs
                // from the nombre, texto, imagen order the other item constructors take.
                ItemColaboracion item_colab = new ItemColaboracion(nombreItem, imagenItem, imagenConstruida, frase);
                item_colab.Posicion = int.Parse(posicionItem);
                nColab.Items.Add(item_colab);
            }

            TreeNode nuevoNodo = new TreeNode(nColab.Nombre + " (Col)");
            nuevoNodo.Expand();
            tnPadre.Nodes.Add(nuevoNodo);
            string[] directorios = Directory.GetDirectories(path_xml);
            if (directorios.Length > 0)
            {
                Nivel nSigColaboracion = cargarSiguiente(directorios[0], nuevoNodo);
                nColab.SiguienteNivel = nSigColaboracion;
                nSigColaboracion.NivelAnterior = nColab;

            }
            this.diccionario.Add(nuevoNodo, nColab);
            return nColab;
        }
        /// <summary>
        /// Loads a classification level: first the categories, then items that each refer to a
        /// category by name, then the next level from the first subdirectory.
        /// </summary>
        private NivelClasificacion cargarClasificador(TreeNode tnPadre, String path_xml)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(path_xml + "/index.xml");
            XmlNodeList nodosNivel = xml.GetElementsByTagName("nivel");
            String nombre = nodosNivel[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            String texto = nodosNivel[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            String tipo_fondo = nodosNivel[0].Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            String fondo = nodosNivel[0].Attributes.GetNamedItem("fondo").InnerText.Trim();
            
            NivelClasificacion nClasif = new NivelClasificacion();
            nClasif.Nombre = nombre;
            if (tipo_fondo.Equals("imagen"))
                nClasif.Fondo = fondo;
            else
                nClasif.ColorFondo = int.Parse(fondo);
            nClasif.Texto = texto;
           
           
            // Categories are read before items, because each item's categoria is resolved against
            // ItemsCategorias.
            XmlNodeList clasificadores = xml.GetElementsByTagName("clasificador");
            
            foreach (XmlElement clasificador in clasificadores)
            {
                String nombreCat = clasificador.Attributes.GetNamedItem("nombre").InnerText.Trim();
                String iCat = clasificador.Attributes.GetNamedItem("imagen").InnerText.Trim();
                String txtCat = clasificador.Attributes.GetNamedItem("texto").InnerText.Trim();
                
                ItemCategoria item_cat = new ItemCategoria(nombreCat,txtCat,iCat);
                nClasif.ItemsCategorias.Add(item_cat);
            }

            ///cargamos items
            XmlNodeList items = xml.GetElementsByTagName("item");
            foreach (XmlElement item in items)
            {
                String nombreItem = item.Attributes.GetNamedItem("nombre").InnerText.Trim();
                String iItem = item.Attributes.GetNamedItem("imagen").InnerText.Trim();
                String txtItem = item.Attributes.GetNamedItem("texto").InnerText.Trim();
                String catItem = item.Attributes.GetNamedItem("categoria").InnerText.Trim();
                ItemClasificacion item_clas = new ItemClasificacion(nombreItem, txtItem, iItem);
                
                // The categoria attribute is matched against the nombre of a clasificador element
                // that has already been loaded.
                item_clas.Categoria = nClasif.buscarItemCategoria(catItem);
                nClasif.Items.Add(item_clas);
            }


            TreeNode nuevoNodo = new TreeNode(nClasif.Nombre + " (Clas)");
            nuevoNodo.Expand();
            tnPadre.Nodes.Add(nuevoNodo);
            string[] directorios = Directory.GetDirectories(path_xml);
            if (directorios.Length > 0)
            {
                Nivel nSigClasificacion = cargarSiguiente(directorios[0], nuevoNodo);
                nClasif.SiguienteNivel = nSigClasificacion;
                nSigClasificacion.NivelAnterior = nClasif;

            }
            this.diccionario.Add(nuevoNodo, nClasif);
            return nClasif;
        }

        /// <summary>
        /// Builds the root history level and the root tree node. It reads only nombre and texto,
        /// with no background attributes.
        /// </summary>
        private NivelHistoriaSocial cargarHS()
        {

            NivelHistoriaSocial hs;
            String nombre, texto;
            XmlDocument xml = new XmlDocument();
            // path_inicial is loaded directly, whatever path the dispatcher was given.
            xml.Load(path_inicial);
            XmlNodeList nodosNivel = xml.GetElementsByTagName("nivel");
            nombre = nodosNivel[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            texto = nodosNivel[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            hs = new NivelHistoriaSocial();
            hs.Nombre = nombre;
            hs.Texto = texto;
            nodo_raiz = new TreeNode(hs.Nombre + " (Historia Social)");
            nodo_raiz.Expand();

            //xml siguiente nivel
            string[] directorios = Directory.GetDirectories(frm_principal.getInstance().Path_base + "Historias/" + nombre + "/");
            // The folder scanned above is named after the XML's nombre attribute, not the
            // constructor's nombre_nivel. The two need to match for the next level to come from
            // the story's own folder.
            if (directorios.Length > 0)
            {
                Nivel nSig=cargarSiguiente(directorios[0],this.nodo_raiz);
                hs.SiguienteNivel = nSig;
                nSig.NivelAnterior = hs;

            }
            // The root is added last, after every level below it has been registered.
            this.diccionario.Add(nodo_raiz, hs);
            return hs;
        }
    }
}
