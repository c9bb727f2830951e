/*
 * Models a patient and saves it to disk as an XML file with a single element. guardarXML gets the
 * base folder from frm_principal's instance, creates a Pacientes folder and a subfolder for the id
 * if they are missing, and writes index.xml with the id, names and birth date as attributes. The
 * constructor does not set the id, so Id must be assigned before saving or the file goes under
 * folder 0.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Gestor_de_Contenidos
{
    public class Paciente
    {
        DateTime fecha_nacimiento;
        /// <summary>
        /// Stays 0 unless Id is set; it names the patient's folder on disk.
        /// </summary>
        int id;
        string nombre;
        string apellidos;

        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }
        public string Apellidos
        {
            get { return apellidos; }
            set { apellidos = value; }
        }
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public DateTime Fecha_nacimiento
        {
            get { return fecha_nacimiento; }
            set { fecha_nacimiento = value; }
        }

        public Paciente(string nombre, string apellidos, DateTime fecha_nacimiento)
        {
            this.nombre = nombre;
            this.apellidos = apellidos;
            this.fecha_nacimiento = fecha_nacimiento;
        }
        /// <summary>
        /// Path_base is joined to "Pacientes" with no separator, so it must end in one. With id 7
        /// the file is Path_base + "Pacientes/7/index.xml".
        /// </summary>
        public void guardarXML()
        {
            if (!Directory.Exists(frm_principal.getInstance().Path_base + "Pacientes"))
                Directory.CreateDirectory(frm_principal.getInstance().Path_base + "Pacientes");

            XmlTextWriter file;
            // A new folder cannot hold an old file. Otherwise the old index.xml is deleted first,
            // and then the same content is written in its place.
            if (!Directory.Exists(frm_principal.getInstance().Path_base + "Pacientes/" + id))
            {
                Directory.CreateDirectory(frm_principal.getInstance().Path_base + "Pacientes/" + id);
                //crear el fichero

                file = new XmlTextWriter(frm_principal.getInstance().Path_base + "Pacientes/" + id + "/index.xml", System.Text.Encoding.UTF8);
                file.WriteStartDocument(false);
                file.Formatting = Formatting.Indented;
                file.WriteStartElement("paciente");
                file.WriteAttributeString("id", id.ToString());
                file.WriteAttributeString("nombre", this.Nombre);
                file.WriteAttributeString("apellidos", this.apellidos);
                // The date uses the current culture's short format, so the stored text depends on
                // the machine's settings.
                file.WriteAttributeString("fecha", this.fecha_nacimiento.ToShortDateString());
                file.WriteEndElement();

                file.Flush();
                file.Close();
            }
            else
            {
                //Si el archivo existe se elimina y sustituye por el nuevo
                File.Delete(frm_principal.getInstance().Path_base + "Pacientes/" + id + "/index.xml");

                file = new XmlTextWriter(frm_principal.getInstance().Path_base + "Pacientes/" + id + "/index.xml", System.Text.Encoding.UTF8);
                file.WriteStartDocument(false);
                file.Formatting = Formatting.Indented;
                file.WriteStartElement("paciente");
                file.WriteAttributeString("id", id.ToString());
                file.WriteAttributeString("nombre", this.Nombre);
                file.WriteAttributeString("apellidos", this.apellidos);
                file.WriteAttributeString("fecha", this.fecha_nacimiento.ToShortDateString());
                file.WriteEndElement();

                file.Flush();
                file.Close();
            }
        }

        public override string ToString()
        {
            // Display text: the name and the surnames joined by one space.
            return nombre + " " + apellidos;
        }
    }
}
