/*
 * Builds a level object from an index.xml file on disk. The constructor resolves the file path
 * from the level type and name. carga then reads that file into either a sorting level or a
 * classification level, chosen by the same type string. Each reader takes the level's attributes
 * from the first nivel element, then creates one object per matching item or clasificador element
 * found anywhere in the document.
 */
using System;
using System.Xml;

namespace Juego_AutGame
{
    public class CargadorXML
    {
        private string tipo_nivel;
        private string nombre_nivel;
        private string path_xml;

        public CargadorXML(string tipo_nivel, string nombre_nivel)
        {
            this.tipo_nivel = tipo_nivel;
            this.nombre_nivel = nombre_nivel;
            cargarPath();
        }

        /// <summary>
        /// Only the exact strings "Clasificador" and "Ordenacion" set path_xml; any other type
        /// leaves it null. Type "Ordenacion" with name "Casa" gives path_base +
        /// "/Ordenadores/Casa/index.xml".
        /// </summary>
        private void cargarPath()
        {
            if (tipo_nivel.Equals("Clasificador"))
            {
                path_xml = Principal.path_base + "/Clasificadores/" + nombre_nivel + "/index.xml";
            }
            if (tipo_nivel.Equals("Ordenacion"))
            {
                path_xml = Principal.path_base + "/Ordenadores/" + nombre_nivel + "/index.xml";
            }
        }


        /// <summary>
        /// Dispatches on the same strings as cargarPath, so the path and the reader always agree.
        /// An unrecognised type returns null without reading any file.
        /// </summary>
        public Nivel carga()
        {
            if (tipo_nivel.Equals("Clasificador")) return cargarClasificador();
            if (tipo_nivel.Equals("Ordenacion")) return cargarOrdenacion();

            return null;
        }


        private NivelMJOrdenacion cargarOrdenacion()
        {
            XmlDocument doc = new XmlDocument();
            // Clearing the resolver stops Load from fetching external DTDs or entities referenced
            // by the file.
            doc.XmlResolver = null;
            doc.Load(path_xml);
            XmlNodeList lista = doc.GetElementsByTagName("nivel");
            // Every attribute read here must exist on the first nivel element. GetNamedItem
            // returns null for a missing one, and the InnerText access then throws.
            string tipo_fondo = lista[0].Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            string nombre = lista[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            string texto = lista[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            string fondo = lista[0].Attributes.GetNamedItem("fondo").InnerText.Trim();

            NivelMJOrdenacion nivel = new NivelMJOrdenacion();
            nivel.Nombre = nombre;
            // When tipo_fondo is anything other than "imagen", fondo must hold a decimal integer
            // colour value, or Int32.Parse throws.
            if (tipo_fondo.Equals("imagen")) nivel.Fondo = fondo; else nivel.ColorFondo = Int32.Parse(fondo);
            nivel.Texto = texto;
            nivel.TipoFondo = tipo_fondo;


            XmlNodeList listaItems = doc.GetElementsByTagName("item");
            // GetElementsByTagName returns item elements in document order at any depth, while
            // each item's posicion attribute carries its place in the sequence.
            foreach (System.Xml.XmlElement unItem in listaItems)
            {
                string item_nombre = unItem.Attributes.GetNamedItem("nombre").InnerText.Trim();
                string item_imagen = unItem.Attributes.GetNamedItem("imagen").InnerText.Trim();
                string item_texto = unItem.Attributes.GetNamedItem("texto").InnerText.Trim();
                string item_posicion = unItem.Attributes.GetNamedItem("posicion").InnerText.Trim();
                
                ItemOrdenacion item_aux = new ItemOrdenacion(item_nombre, item_texto, item_imagen);
                // Items go straight into the list rather than through anyadirItem, so names are
                // not checked for duplicates here.
                item_aux.Posicion = Int32.Parse(item_posicion);

                nivel.Items.Add(item_aux);
            }
            return nivel;
        }


        private NivelMJClasificacion cargarClasificador()
        {
            //El XML del juego que se desea cargar
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path_xml);

            //Acceso al nivel
            XmlNodeList listaNiveles = doc.GetElementsByTagName("nivel");

            //Parametros del nivel
            string nombre = listaNiveles[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            string texto = listaNiveles[0].Attributes.GetNamedItem("texto").InnerText.Trim();
            string tipo_fondo = listaNiveles[0].Attributes.GetNamedItem("tipo_fondo").InnerText.Trim();
            string fondo = listaNiveles[0].Attributes.GetNamedItem("fondo").InnerText.Trim();
            
            //Creamos el nivel
            NivelMJClasificacion nivel = new NivelMJClasificacion();
            nivel.Nombre = nombre;
            if (tipo_fondo.Equals("imagen")) nivel.Fondo = fondo; else nivel.ColorFondo = Int32.Parse(fondo);
            nivel.Texto = texto;
            nivel.TipoFondo = tipo_fondo;

            //Añadimos las categorias
            XmlNodeList listaCategorias = doc.GetElementsByTagName("clasificador");
            foreach (System.Xml.XmlElement unaCategoria in listaCategorias)
            {
                string item_nombre = unaCategoria.Attributes.GetNamedItem("nombre").InnerText.Trim();
                string item_imagen = unaCategoria.Attributes.GetNamedItem("imagen").InnerText.Trim();
                string item_texto = unaCategoria.Attributes.GetNamedItem("texto").InnerText.Trim();
                ItemCategoria item_aux = new ItemCategoria(item_nombre, item_texto,item_imagen);
                nivel.ItemsCategorias.Add(item_aux);
            }
            //Añadimos los items
            XmlNodeList listaItems = doc.GetElementsByTagName("item");
            foreach (System.Xml.XmlElement unItem in listaItems)
            {
                string item_nombre = unItem.Attributes.GetNamedItem("nombre").InnerText.Trim();
                string item_imagen = unItem.Attributes.GetNamedItem("imagen").InnerText.Trim();
                string item_texto = unItem.Attributes.GetNamedItem("texto").InnerText.Trim();
                string item_categoria = unItem.Attributes.GetNamedItem("categoria").InnerText.Trim();
                ItemClasificacion item_aux = new ItemClasificacion(item_nombre, item_texto,item_imagen);
                item_aux.Categoria = nivel.buscarItemCategoria(item_categoria);
                nivel.Items.Add(item_aux);
            }

            return nivel;
        }


    }
}
