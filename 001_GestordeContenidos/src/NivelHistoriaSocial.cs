/*
 * Models the social story level that heads a chain of levels, and writes it to disk. The level
 * counts as complete once it has a name and a text. escribirXML saves it as index.xml in its own
 * folder and then asks the next level in the chain to save itself. Folder paths are built from
 * Path_base on the single frm_principal instance.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Implementación específica para Historia Social
    /// </summary>
    public class NivelHistoriaSocial : Nivel
    {
        public NivelHistoriaSocial()
        {
            // With no previous level, the story is the first link of the chain.
            nivelAnterior = null;
        }

        public override bool estaImplementado()
        {
            // Null and "" both count as missing.
            if (nombre == null || nombre.Equals("") || texto == null || texto.Equals(""))
                return false;
            else
                return true;
        }

        public override void escribirXML(bool esEdicion)
        {
            // A path that cannot be created throws to the caller.
            String dir = obtenerRutaNivel();
            Directory.CreateDirectory(dir);
            // The folder comes from the current nombre even when editing, while the nombre
            // attribute then takes the edited name.
            XmlTextWriter escritor = new XmlTextWriter(dir + "index.xml", Encoding.UTF8);
            escritor.WriteStartDocument(false);
            escritor.Formatting = Formatting.Indented;
            escritor.WriteStartElement("nivel");
            escritor.WriteAttributeString("tipo", "historia");
            if (!esEdicion)
                escritor.WriteAttributeString("nombre", nombre);
            else
                escritor.WriteAttributeString("nombre", frm_principal.getInstance().Nombre_despues_edicion);
            escritor.WriteAttributeString("texto", texto);
            escritor.WriteEndElement();
            escritor.Flush();
            // The file is closed before the call below, so this level's file is complete before
            // the next level writes its own.
            escritor.Close();
            if (siguienteNivel != null)
                siguienteNivel.escribirXML(esEdicion);
        }

        /// <summary>
        /// The story is the root of the folder chain, right under Historias.
        /// </summary>
        public override string obtenerRutaNivel()
        {
            // With Path_base "base/" and nombre "Parque", this gives "base/Historias/Parque/".
            return frm_principal.getInstance().Path_base + "Historias/" + nombre + "/";
        }

        public override string obtenerRutaEdicion()
        {
            return frm_principal.getInstance().Path_base + "Historias/" + frm_principal.getInstance().Nombre_despues_edicion + "/";
        }
    }
}
