/*
 * Builds the top-level level of an existing activity by reading its index.xml. The constructor
 * stores the type string and the activity name, then resolves the file path at once from
 * frm_principal's Path_base. carga then uses the same type string to pick one of three loaders.
 * Each loader parses the whole document, reads attributes of the first "nivel" element, and, for
 * ordering and classifier activities, walks every matching child element into the level's lists.
 * If an expected element or attribute is missing, GetNamedItem or Item returns null and the
 * InnerText access throws; nothing here catches it.
 */
using System;
using System.Xml;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Cargar el Nivel de Máxima Jerarquía de un actividad existente
    /// </summary>
    public class CargadorXML
    {
        /// <summary>
        /// Expected to be "Clasificador", "Ordenacion" or "Historia Social". It is compared
        /// case-sensitively with Equals, both when building the path and when dispatching in carga.
        /// </summary>
        private string tipo_nivel;
        private string nombre_nivel;
        /// <summary>
        /// Set once, in the constructor. It stays null for any type string the three checks do not
        /// match.
        /// </summary>
        private string path_xml;

        /// <summary>
        /// The path is built here, so frm_principal.getInstance() must already return an instance
        /// with Path_base set before a loader is created.
        /// </summary>
        public CargadorXML(string tipo_nivel, string nombre_nivel)
        {
            this.tipo_nivel = tipo_nivel;
            this.nombre_nivel = nombre_nivel;
            cargarPath();
        }

        /// <summary>
        /// The type string picks the folder, e.g. "Ordenacion" with nombre_nivel "Formas" gives
        /// Path_base + "Ordenadores/Formas/index.xml". Path_base must already end in a separator.
        /// With any other type string, path_xml stays null.
        /// </summary>
        private void cargarPath()
        {
            if (tipo_nivel.Equals("Clasificador"))
            {
                path_xml = frm_principal.getInstance().Path_base
                    + "Clasificadores/" + nombre_nivel + "/index.xml";
            }
            if (tipo_nivel.Equals("Ordenacion"))
            {
                path_xml = frm_principal.getInstance().Path_base
                    + "Ordenadores/" + nombre_nivel + "/index.xml";
            }
            if (tipo_nivel.Equals("Historia Social"))
            {
                path_xml = frm_principal.getInstance().Path_base
                    + "Historias/" + nombre_nivel + "/index.xml";
            }
        }

        /// <summary>
        /// Reads the file again on every call, so each call returns a new, independent object
        /// graph. An unknown type returns null before any file access, so a null path_xml is never
        /// passed to Load.
        /// </summary>
        public Nivel carga()
        {
            if (tipo_nivel.Equals("Clasificador"))
                return cargarClasificador();
            else if (tipo_nivel.Equals("Ordenacion"))
                return cargarOrdenacion();
            else if (tipo_nivel.Equals("Historia Social"))
                return cargarHS();
            else
                return null;
        }

        private NivelMJOrdenacion cargarOrdenacion()
        {
            NivelMJOrdenacion nivel;
            string nombre, texto, fondoOColorFondo, tipo_fondo;

            XmlDocument doc = new XmlDocument();
            // Throws if the file is missing or is not well-formed XML. The exception propagates to
            // the caller of carga.
            doc.Load(path_xml);

            /*
             * NIVEL DE MÁXIMA JERARQUÍA
             */
            XmlNodeList mjListNode = doc.GetElementsByTagName("nivel");
            // GetElementsByTagName searches the whole document, and Item(0) is the first "nivel"
            // in document order. With no such element, Item(0) is null and this line throws.
            tipo_fondo = mjListNode.Item(0).Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            //obtener el nombre
            nombre = mjListNode.Item(0).Attributes.GetNamedItem("nombre").InnerText.Trim();
            //obtener el texto
            texto = mjListNode.Item(0).Attributes.GetNamedItem("texto").InnerText.Trim();
            //obtener foto o color de fondo
            fondoOColorFondo = mjListNode.Item(0).Attributes.GetNamedItem("fondo").InnerText.Trim();

            nivel = new NivelMJOrdenacion();
            nivel.Nombre = nombre;
            // Only the exact value "imagen" stores the attribute as a background image. Any other
            // tipo_fondo is parsed as an integer colour: for example "255" gives ColorFondo 255. A
            // non-numeric value throws FormatException.
            if (tipo_fondo.Equals("imagen"))
                nivel.Fondo = fondoOColorFondo;
            else
                nivel.ColorFondo = Int32.Parse(fondoOColorFondo);
            nivel.Texto = texto;
            /*
             *ITEMS 
             */
            XmlNodeList itemsListNode = doc.GetElementsByTagName("item");
            string item_n, item_i, item_t, item_pos;
            ItemOrdenacion itemord;
            // Items are added in document order. The posicion attribute is stored on each item and
            // does not change the list order. Every "item" element in the file is taken, wherever
            // it is nested.
            foreach (XmlElement item in itemsListNode)
            {
                item_n = item.Attributes.GetNamedItem("nombre").InnerText.Trim();
                item_i = item.Attributes.GetNamedItem("imagen").InnerText.Trim();
                item_t = item.Attributes.GetNamedItem("texto").InnerText.Trim();
                item_pos = item.Attributes.GetNamedItem("posicion").InnerText.Trim();
                itemord = new ItemOrdenacion(item_n, item_t, item_i);
                itemord.Posicion = Int32.Parse(item_pos);
                nivel.Items.Add(itemord);
            }

            return nivel;
        }

        private NivelMJClasificacion cargarClasificador()
        {
            NivelMJClasificacion nivel;
            string nombre, texto, fondoOColorFondo, tipo_fondo;

            XmlDocument doc = new XmlDocument();
            doc.Load(path_xml);

            /*
             * NIVEL DE MÁXIMA JERARQUÍA
             */
            XmlNodeList mjListNode = doc.GetElementsByTagName("nivel");
            //obtener el nombre
            nombre = mjListNode.Item(0).Attributes.GetNamedItem("nombre").InnerText.Trim();
           //obtener el texto
            texto = mjListNode.Item(0).Attributes.GetNamedItem("texto").InnerText.Trim();
            tipo_fondo = mjListNode.Item(0).Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            //obtener foto o color de fondo
            fondoOColorFondo = mjListNode.Item(0).Attributes.GetNamedItem("fondo").InnerText.Trim();


            nivel = new NivelMJClasificacion();
            nivel.Nombre = nombre;
            // Same background rule as the ordering loader: "imagen" keeps the text as an image,
            // and anything else must parse as an int.
            if (tipo_fondo.Equals("imagen"))
                nivel.Fondo = fondoOColorFondo;
            else
                nivel.ColorFondo = Int32.Parse(fondoOColorFondo);
            nivel.Texto = texto;
            /*
             * CATEGORIAS 
             */
            XmlNodeList itemsCategoriaListNode = doc.GetElementsByTagName("clasificador");
            string cat_nombre, cat_imagen, cat_texto;
            ItemCategoria itemCategoria;
            // Categories are read from "clasificador" elements into ItemsCategorias. They must be
            // loaded before the items below.
            foreach (XmlElement itemCategoriaNode in itemsCategoriaListNode)
            {
                cat_nombre = itemCategoriaNode.Attributes.GetNamedItem("nombre").InnerText.Trim();
                cat_imagen = itemCategoriaNode.Attributes.GetNamedItem("imagen").InnerText.Trim();
                cat_texto = itemCategoriaNode.Attributes.GetNamedItem("texto").InnerText.Trim();

                itemCategoria = new ItemCategoria(cat_nombre, cat_texto, cat_imagen);
                nivel.ItemsCategorias.Add(itemCategoria);
            }
            /*
             *ITEMS
            */
            string item_n, item_i, item_t, item_c;
            // Runs after the category loop because buscarItemCategoria resolves each item's
            // "categoria" name against the categories already added to nivel. If the loops were
            // reversed, no category would be found when items are read.
            XmlNodeList itemsListNode = doc.GetElementsByTagName("item");
            ItemClasificacion itemclas;
            foreach (XmlElement item in itemsListNode)
            {
                item_n = item.Attributes.GetNamedItem("nombre").InnerText.Trim();
                item_i = item.Attributes.GetNamedItem("imagen").InnerText.Trim();
                item_t = item.Attributes.GetNamedItem("texto").InnerText.Trim();
                item_c = item.Attributes.GetNamedItem("categoria").InnerText.Trim();
                itemclas = new ItemClasificacion(item_n, item_t, item_i);
                itemclas.Categoria = nivel.buscarItemCategoria(item_c);
                nivel.Items.Add(itemclas);
            }

            return nivel;
        }

        /// <summary>
        /// Reads only the name and description of a social story. Its later levels are not loaded
        /// by this method.
        /// </summary>
        private NivelHistoriaSocial cargarHS()
        {
            //Atributos
            string nombre, texto;            
            NivelHistoriaSocial nivel;

            XmlDocument doc = new XmlDocument();
            doc.Load(path_xml);

            /*
             * NIVEL DE MÁXIMA JERARQUÍA
             */
            XmlNodeList mjListNode = doc.GetElementsByTagName("nivel");
            //obtener el nombre
            nombre = mjListNode.Item(0).Attributes.GetNamedItem("nombre").InnerText.Trim();
            //obtener el texto
            texto = mjListNode.Item(0).Attributes.GetNamedItem("texto").InnerText.Trim();
            nivel = new NivelHistoriaSocial();
            nivel.Nombre = nombre;
            nivel.Texto = texto;

            return nivel;
        }
    }
}
