/*
 * Lists a patient's recorded game sessions, read from XML files in that patient's folder, and
 * opens a viewer for the one picked. On load, the subfolders of Pacientes are read into the
 * patient combo, after a general patient with id 0. Picking a patient or toggling any of the three
 * checkboxes clears the list and reruns the loader for each checked kind. Each loader refills its
 * own record list from the folder and adds rows of name, kind label, date and time. Selecting a
 * row stores those four texts, and the button or a double click matches them against the list for
 * that kind and shows the record in a modal form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Gestor_de_Contenidos {
    public partial class uc_ver_resultados : uc_base {

        /// <summary>
        /// These three lists hold the records behind the rows now shown; each is cleared and
        /// refilled by its loader, and the open handlers search only them, so a row can be opened
        /// only while its list still holds the matching record.
        /// </summary>
        private List<Paciente> pacientes;
        private List<RegistroMJO> mjos;
        private List<RegistroMJC> mjcs;
        private List<RegistroHS> historias;

        /// <summary>
        /// Copied from the selected row's texts by lvi_registros_SelectedIndexChanged and read by
        /// both open handlers; they stay null until a row is first selected, just as
        /// paciente_seleccionado stays null until a patient is chosen in the combo.
        /// </summary>
        private string nombre_registro_seleccionado;
        private string hora_seleccionado;
        private string fecha_seleccionado;
        private string tipo_seleccionado;
        private Paciente paciente_seleccionado;

        /// <summary>
        /// The lists start empty so that each loader can call Clear on them before anything has
        /// been loaded.
        /// </summary>
        public uc_ver_resultados() {
            InitializeComponent();
            pacientes = new List<Paciente>();
            mjos = new List<RegistroMJO>();
            mjcs = new List<RegistroMJC>();
            historias = new List<RegistroHS>();
        }

        /// <summary>
        /// Replaces this screen with the main screen through the shared frm_principal instance.
        /// </summary>
        private void btn_volver_Click(object sender, EventArgs e) {
            frm_principal.getInstance().cambiarPantalla(new uc_pantalla_principal());
        }

        /// <summary>
        /// The order matters: cargarPacientesCombo only copies what cargarPacientes has already put
        /// in the list.
        /// </summary>
        private void uc_ver_resultados_Load(object sender, EventArgs e) {
            cargarPacientes();
            cargarPacientesCombo();
        }

        /// <summary>
        /// Rebuilds the patient list from scratch, with the general patient (id 0, today's date)
        /// always first. If the Pacientes folder cannot be listed, the outer catch leaves only that
        /// general patient.
        /// </summary>
        private void cargarPacientes() {
            pacientes = new List<Paciente>();
            Paciente p = new Paciente("Paciente", "General", DateTime.Today);
            p.Id = 0;
            pacientes.Add(p);
            try {
                // GetDirectories returns full paths, and the last segment after splitting on both
                // separators is the folder name, which serves as the patient id; for example
                // ".../Pacientes/12" gives "12".
                String[] archivos = Directory.GetDirectories(frm_principal.getInstance().Path_base + "/Pacientes/");
                foreach (String s in archivos) {
                    try {
                        String[] aux = s.Split('\\', '/');
                        String numero = aux[aux.Length - 1];
                        // The folder named "0" is skipped because id 0 is already taken by the general
                        // patient added above; a folder whose name is not a number or whose file
                        // cannot be read is skipped, and the remaining patients still load.
                        if (!numero.Equals("0")) pacientes.Add(cargarPacienteXML(numero));
                    } catch (Exception ) { }
                }
            } catch (Exception ) { }
        }

        /// <summary>
        /// Reads Pacientes/&lt;id&gt;/index.xml and builds the patient from its attributes. The id
        /// text becomes Paciente.Id through Int32.Parse, so a non-numeric folder name throws only
        /// after the file has been read.
        /// </summary>
        public Paciente cargarPacienteXML(String id) {
            Paciente paciente;
            String nombre, apellidos, fechastr;
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external resources referenced by the file are not resolved while
            // it loads.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(frm_principal.getInstance().Path_base + "/Pacientes/" + id + "/index.xml");
            XmlNodeList nodeList = xmlDoc.GetElementsByTagName("paciente");
            // Only the first "paciente" element is read; a missing element or attribute throws,
            // and the caller then skips this patient.
            nombre = nodeList[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            apellidos = nodeList[0].Attributes.GetNamedItem("apellidos").InnerText.Trim();
            fechastr = nodeList[0].Attributes.GetNamedItem("fecha").InnerText.Trim();
            // DateTime.Parse uses the current culture; a date text it cannot read throws, and
            // cargarPacientes then skips this patient.
            DateTime fecha = DateTime.Parse(fechastr);
            paciente = new Paciente(nombre, apellidos, fecha);
            paciente.Id = Int32.Parse(id);
            return paciente;
        }

        /// <summary>
        /// Appends to the combo without clearing it, so it relies on running once, from Load. With
        /// no DisplayMember set, the combo shows each Paciente through its ToString.
        /// </summary>
        private void cargarPacientesCombo() {

            foreach (Paciente p in pacientes) {
                cb_pacientes.Items.Add(p);
            }
        }

        /// <summary>
        /// Reloads rows for the chosen patient in a fixed order: stories, then classification, then
        /// ordering. That order groups the rows by kind. Each loader reads the folder again, so
        /// files written since the last load appear.
        /// </summary>
        private void cb_pacientes_SelectedIndexChanged(object sender, EventArgs e) {

            ComboBox pacientes_combo = (ComboBox)sender;
            paciente_seleccionado = (Paciente)pacientes_combo.SelectedItem;

            lvi_registros.Items.Clear();

            if(cb_hs.Checked) cargarHSPaciente(paciente_seleccionado);
            if (cb_mjc.Checked) cargarMJC(paciente_seleccionado);
            if (cb_mjo.Checked) cargarMJO(paciente_seleccionado);

        }

        /// <summary>
        /// Clears mjos first, so the list holds only the current patient's ordering sessions. The
        /// p.Id access is inside the try: with no patient chosen yet, a checkbox toggle ends in the
        /// outer catch and adds no rows, as does a missing folder.
        /// </summary>
        private void cargarMJO(Paciente p){
            mjos.Clear();
            try {
                String[] archivos = System.IO.Directory.GetFiles(frm_principal.getInstance().Path_base + "/Pacientes/" + p.Id + "/");
                foreach (String s in archivos) {
                    try {
                        String[] aux = s.Split('\\', '/');
                        String nombre = aux[aux.Length - 1];
                        // Session files are recognised by this substring in the file name; the name is
                        // then split on '-' with field 1 taken as the date and field 2 as the time, so
                        // a name with fewer than three '-' fields throws and only that file is
                        // skipped.
                        if (nombre.Contains("Juego_AutGame.NivelMJOrdenacion")){
                            // Example: a file name "Juego_AutGame.NivelMJOrdenacion-B-C.xml"
                            // splits into three fields, giving fecha "B" and hora "C.xml". The
                            // extension stays in the time text because the split is only on '-'.
                            String[] auxiliar = nombre.Split('-');
                            String hora = auxiliar[2];
                            String fecha = auxiliar[1];
                            // The record is built from the file contents first; date and time come
                            // from the file name, not from the XML.
                            RegistroMJO registro = cargarMJOXML(s);
                            registro.fecha_juego = fecha;
                            registro.hora_juego = hora;
                            mjos.Add(registro);
                        }
                    } catch (Exception ) { }
                }
            } catch (Exception ) { }

            // Rows are added for every session file that could be read.
            foreach (RegistroMJO hs in mjos) {
                // The row text is the record's ToString, and the open handlers compare that text
                // with nombre_nivel, so a row opens only if the two produce the same text.
                ListViewItem item = new ListViewItem(hs.ToString());
                // This label must equal the text the open handlers test for ordering, or the row
                // can be listed but never opened.
                item.SubItems.Add("Ordenacion");
                item.SubItems.Add(hs.fecha_juego);
                item.SubItems.Add(hs.hora_juego);
                lvi_registros.Items.Add(item);
            }
        }

        /// <summary>
        /// Takes the level name from the first "inicio" element, then turns every "registro"
        /// element anywhere in the document into one ordering item, in document order. A missing
        /// attribute or bad number throws, and the caller then drops the whole file, not just that
        /// entry.
        /// </summary>
        private RegistroMJO cargarMJOXML(String ruta) {

            string nombre;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(ruta);
            XmlNodeList nodeList = xmlDoc.GetElementsByTagName("inicio");
            nombre = nodeList[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            RegistroMJO nivel = new RegistroMJO(nombre);
            XmlNodeList elementos = xmlDoc.GetElementsByTagName("registro");

            foreach (XmlElement reg in elementos) {

                string tipo = reg.Attributes.GetNamedItem("tipo").InnerText.Trim();
                string tiempostr = reg.Attributes.GetNamedItem("tiempo").InnerText.Trim();
                string mano = reg.Attributes.GetNamedItem("mano").InnerText.Trim();
                string ordenelement = reg.Attributes.GetNamedItem("itemJuego").InnerText.Trim();
                // tiempo must be a whole number, since int.Parse rejects text such as "1.5" and
                // throws.
                RegistroItemOrden registro = new RegistroItemOrden(tipo, int.Parse(tiempostr), mano, ordenelement);
                nivel.anyadirRegistro(registro);
            }
            return nivel;
        }

        /// <summary>
        /// Works like cargarMJO, but it matches classification file names, fills mjcs and labels
        /// its rows "Clasificacion", the text the open handlers look for.
        /// </summary>
        private void cargarMJC(Paciente p) {
            mjcs.Clear();
            try {
                String[] archivos = System.IO.Directory.GetFiles(frm_principal.getInstance().Path_base + "/Pacientes/" + p.Id +"/");
                foreach (String s in archivos) {
                    try {
                        String[] aux = s.Split('\\', '/');
                        String nombre = aux[aux.Length - 1];
                        if (nombre.Contains("Juego_AutGame.NivelMJClasificacion")){
                            String[] auxiliar = nombre.Split('-');
                            String hora = auxiliar[2];
                            String fecha = auxiliar[1];
                            RegistroMJC registro = cargarMJCXML(s);
                            registro.fecha_juego = fecha;
                            registro.hora_juego = hora;
                            mjcs.Add(registro);
                        }
                    } catch (Exception ) { }
                }
            } catch (Exception ) { }

            foreach (RegistroMJC hs in mjcs) {
                ListViewItem item = new ListViewItem(hs.ToString());
                item.SubItems.Add("Clasificacion");
                item.SubItems.Add(hs.fecha_juego);
                item.SubItems.Add(hs.hora_juego);
                lvi_registros.Items.Add(item);
            }
        }

        /// <summary>
        /// Same shape as cargarMJOXML, except that each entry must also carry categoriaSeleccionada
        /// and becomes a classification item.
        /// </summary>
        private RegistroMJC cargarMJCXML(String ruta){

            string nombre;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(ruta);
            XmlNodeList nodeList = xmlDoc.GetElementsByTagName("inicio");
            nombre = nodeList[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            RegistroMJC nivel = new RegistroMJC(nombre);
            XmlNodeList elementos = xmlDoc.GetElementsByTagName("registro");

            foreach (XmlElement reg in elementos) {

                string tipo = reg.Attributes.GetNamedItem("tipo").InnerText.Trim();
                string tiempostr = reg.Attributes.GetNamedItem("tiempo").InnerText.Trim();
                string mano = reg.Attributes.GetNamedItem("mano").InnerText.Trim();
                string clasifelement = reg.Attributes.GetNamedItem("itemJuego").InnerText.Trim();
                string clasifcategoria = reg.Attributes.GetNamedItem("categoriaSeleccionada").InnerText.Trim();
                RegistroItemClasificacion registro = new RegistroItemClasificacion(tipo, int.Parse(tiempostr), mano, clasifelement, clasifcategoria);
                nivel.anyadirRegistro(registro);
            }
            return nivel;
        }

        /// <summary>
        /// Same scan as cargarMJO for social-story file names; it fills historias and labels its
        /// rows "Historia Social", the text the open handlers look for.
        /// </summary>
        private void cargarHSPaciente(Paciente p){
            historias.Clear();
            try {
                String[] archivos = System.IO.Directory.GetFiles(frm_principal.getInstance().Path_base + "/Pacientes/" + p.Id + "/");
                foreach (String s in archivos) {
                    try {
                        String[] aux = s.Split('\\', '/');
                        String nombre = aux[aux.Length - 1];
                        if(nombre.Contains("Juego_AutGame.NivelHistoriaSocial")){
                            String[] auxiliar = nombre.Split('-');
                            String hora = auxiliar[2];
                            String fecha = auxiliar[1];
                            RegistroHS registro = cargarHistoria(s);

                            registro.fecha_juego = fecha;
                            registro.hora_juego = hora;
                            historias.Add(registro);
                        }
                    } catch (Exception ) { }
                }
            } catch (Exception ) { }

            foreach(RegistroHS hs in historias){
                ListViewItem item = new ListViewItem(hs.ToString());
                item.SubItems.Add("Historia Social");
                item.SubItems.Add(hs.fecha_juego);
                item.SubItems.Add(hs.hora_juego);
                lvi_registros.Items.Add(item);
            }
        }

        /// <summary>
        /// A story file has two levels: each "nivel" element becomes a RegistroNivelHS, and its
        /// nested "registro" elements become items whose class depends on the level's tipo_nivel.
        /// Any bad attribute throws and drops the whole story in the caller.
        /// </summary>
        private RegistroHS cargarHistoria(String ruta) {

            string nombre;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(ruta);
            XmlNodeList nodeList = xmlDoc.GetElementsByTagName("inicio");
            nombre = nodeList[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
            RegistroHS nivel = new RegistroHS(nombre);
            XmlNodeList niveles = xmlDoc.GetElementsByTagName("nivel");
            foreach (XmlElement niv in niveles) {

                string tipo_nivel = niv.Attributes.GetNamedItem("tipo_nivel").InnerText.Trim();
                string nombre_nivel = niv.Attributes.GetNamedItem("nombre").InnerText.Trim();
                RegistroNivelHS reg = new RegistroNivelHS(tipo_nivel, nombre_nivel);
                // Called on the level element, this finds only that level's descendants, so each
                // entry is attached to the level that contains it.
                XmlNodeList elementos = niv.GetElementsByTagName("registro");

                foreach (XmlElement elem in elementos) {

                    // tipo_nivel is compared with exact, accented texts. The six tests are
                    // separate ifs, but the texts differ, so at most one builds an item. A level
                    // whose type matches none of them is still added below, with no entries read.
                    if (tipo_nivel.Equals("Explicación")) {
                        string tipo = elem.Attributes.GetNamedItem("tipo").InnerText.Trim();
                        string tiempostr = elem.Attributes.GetNamedItem("tiempo").InnerText.Trim();
                        string mano = elem.Attributes.GetNamedItem("mano").InnerText.Trim();
                        RegistroItemExplicacion registro = new RegistroItemExplicacion(tipo, int.Parse(tiempostr), mano);
                        reg.registros.Add(registro);
                    }
                    if (tipo_nivel.Equals("Clasificación")) {

                        string tipo = elem.Attributes.GetNamedItem("tipo").InnerText.Trim();
                        string tiempostr = elem.Attributes.GetNamedItem("tiempo").InnerText.Trim();
                        string mano = elem.Attributes.GetNamedItem("mano").InnerText.Trim();
                        string clasifelement = elem.Attributes.GetNamedItem("itemJuego").InnerText.Trim();
                        string clasifcategoria = elem.Attributes.GetNamedItem("categoriaSeleccionada").InnerText.Trim();
                        RegistroItemClasificacion registro = new RegistroItemClasificacion(tipo, int.Parse(tiempostr), mano, clasifelement, clasifcategoria);
                        reg.registros.Add(registro);
                    }
                    if (tipo_nivel.Equals("Ordenación")) {

                        string tipo = elem.Attributes.GetNamedItem("tipo").InnerText.Trim();
                        string tiempostr = elem.Attributes.GetNamedItem("tiempo").InnerText.Trim();
                        string mano = elem.Attributes.GetNamedItem("mano").InnerText.Trim();
                        string ordenelement = elem.Attributes.GetNamedItem("itemJuego").InnerText.Trim();
                        RegistroItemOrden registro = new RegistroItemOrden(tipo, int.Parse(tiempostr), mano, ordenelement);
                        reg.registros.Add(registro);
                    }
                    // Both choice kinds read eleccionSeleccionada, and free choice also requires
                    // siguienteNivel; a missing one throws for the whole file.
                    if (tipo_nivel.Equals("Elección Única")) {

                        string tipo = elem.Attributes.GetNamedItem("tipo").InnerText.Trim();
                        string tiempostr = elem.Attributes.GetNamedItem("tiempo").InnerText.Trim();
                        string mano = elem.Attributes.GetNamedItem("mano").InnerText.Trim();
                        string eleccionUnica = elem.Attributes.GetNamedItem("eleccionSeleccionada").InnerText.Trim();
                        RegistroItemEleccionUnica registro = new RegistroItemEleccionUnica(tipo, int.Parse(tiempostr), mano, eleccionUnica);
                        reg.registros.Add(registro);
                    }
                    if (tipo_nivel.Equals("Elección Libre")) {

                        string tipo = elem.Attributes.GetNamedItem("tipo").InnerText.Trim();
                        string tiempostr = elem.Attributes.GetNamedItem("tiempo").InnerText.Trim();
                        string mano = elem.Attributes.GetNamedItem("mano").InnerText.Trim();
                        string eleccionUnica = elem.Attributes.GetNamedItem("eleccionSeleccionada").InnerText.Trim();
                        string siguiente_nivel = elem.Attributes.GetNamedItem("siguienteNivel").InnerText.Trim();
                        RegistroItemEleccionLibre registro = new RegistroItemEleccionLibre(tipo, int.Parse(tiempostr), mano, eleccionUnica, siguiente_nivel);
                        reg.registros.Add(registro);
                    }
                    // Collaboration entries read the same attributes as ordering entries but build
                    // a RegistroItemColaboracion.
                    if (tipo_nivel.Equals("Colaboración")) {

                        string tipo = elem.Attributes.GetNamedItem("tipo").InnerText.Trim();
                        string tiempostr = elem.Attributes.GetNamedItem("tiempo").InnerText.Trim();
                        string mano = elem.Attributes.GetNamedItem("mano").InnerText.Trim();
                        string ordenelement = elem.Attributes.GetNamedItem("itemJuego").InnerText.Trim();
                        RegistroItemColaboracion registro = new RegistroItemColaboracion(tipo, int.Parse(tiempostr), mano, ordenelement);
                        reg.registros.Add(registro);
                    }
                }
                // Each level is added after all of its entries are read, so levels keep their
                // document order, even empty ones.
                nivel.anyadirRegistro(reg);
            }
            return nivel;
        }

        /// <summary>
        /// All three checkbox handlers repeat the patient-change reload in the same order, so
        /// unchecking a kind removes its rows and leaves the other kinds' rows unchanged.
        /// </summary>
        private void cb_mjo_CheckedChanged(object sender, EventArgs e) {
            lvi_registros.Items.Clear();
            if (cb_hs.Checked) cargarHSPaciente(paciente_seleccionado);
            if (cb_mjc.Checked) cargarMJC(paciente_seleccionado);
            if (cb_mjo.Checked) cargarMJO(paciente_seleccionado);
        }

        private void cb_mjc_CheckedChanged(object sender, EventArgs e){
            lvi_registros.Items.Clear();
            if (cb_hs.Checked) cargarHSPaciente(paciente_seleccionado);
            if (cb_mjc.Checked) cargarMJC(paciente_seleccionado);
            if (cb_mjo.Checked) cargarMJO(paciente_seleccionado);
        }

        private void cb_hs_CheckedChanged(object sender, EventArgs e)
        {
            lvi_registros.Items.Clear();
            if (cb_hs.Checked) cargarHSPaciente(paciente_seleccionado);
            if (cb_mjc.Checked) cargarMJC(paciente_seleccionado);
            if (cb_mjo.Checked) cargarMJO(paciente_seleccionado);
        }

        /// <summary>
        /// The kind text picks which list to search. A record matches when its name, time and date
        /// all equal the stored row texts, and if several match, the last one in the list is shown.
        /// Before any row is selected, tipo_seleccionado is null and Equals throws, which the catch
        /// swallows, so nothing opens.
        /// </summary>
        private void btn_ver_resultados_Click(object sender, EventArgs e) {
            try {
                if (tipo_seleccionado.Equals("Clasificacion")) {
                    RegistroMJC registroBuscado = null;
                    foreach (RegistroMJC r in mjcs){
                       if(r.nombre_nivel.Equals(nombre_registro_seleccionado) && r.hora_juego.Equals(hora_seleccionado) && r.fecha_juego.Equals(fecha_seleccionado))
                            registroBuscado = r;
                    }
                    // ShowDialog blocks until the viewer closes; an exception raised inside it is
                    // also swallowed by the catch below.
                    if (registroBuscado != null) {
                        frm_visualizar_mjc frm = new frm_visualizar_mjc(registroBuscado);
                        frm.ShowDialog();
                    }
                }
                if (tipo_seleccionado.Equals("Ordenacion")) {
                    RegistroMJO registroBuscado = null;
                    foreach (RegistroMJO r in mjos) {
                        if (r.nombre_nivel.Equals(nombre_registro_seleccionado) && r.hora_juego.Equals(hora_seleccionado) && r.fecha_juego.Equals(fecha_seleccionado))
                            registroBuscado = r;
                    }
                    if (registroBuscado != null) {
                        frm_visualizar_mjo frm = new frm_visualizar_mjo(registroBuscado);
                        frm.ShowDialog();
                    }
                }
                if (tipo_seleccionado.Equals("Historia Social")) {
                    RegistroHS registroBuscado = null;
                    foreach (RegistroHS r in historias) {
                        if (r.nombre_nivel.Equals(nombre_registro_seleccionado) && r.hora_juego.Equals(hora_seleccionado) && r.fecha_juego.Equals(fecha_seleccionado))
                            registroBuscado = r;
                    }
                    if (registroBuscado != null) {
                        frm_visualizar_hs frm = new frm_visualizar_hs(registroBuscado);
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception) { }

        }

        /// <summary>
        /// MultiSelect is off, so at most one row is selected; sub-items 1 to 3 are kind, date and
        /// time, in the order the loaders add them. Disabling the button when nothing is selected
        /// leaves the stored texts as they were.
        /// </summary>
        private void lvi_registros_SelectedIndexChanged(object sender, EventArgs e) {
            if (lvi_registros.SelectedItems.Count > 0) {
                ListViewItem item = lvi_registros.SelectedItems[0];
                nombre_registro_seleccionado = item.Text;
                tipo_seleccionado = lvi_registros.SelectedItems[0].SubItems[1].Text;
                fecha_seleccionado = lvi_registros.SelectedItems[0].SubItems[2].Text;
                hora_seleccionado = lvi_registros.SelectedItems[0].SubItems[3].Text;
                btn_ver_resultados.Enabled = true;
            }
            else {
                btn_ver_resultados.Enabled = false;
            }
        }

        /// <summary>
        /// Repeats the button's lookup, using the texts stored by
        /// lvi_registros_SelectedIndexChanged when the click selected the row.
        /// </summary>
        private void lvi_registros_DoubleClick(object sender, EventArgs e){
            try {
                if (tipo_seleccionado.Equals("Clasificacion")) {
                    RegistroMJC registroBuscado = null;
                    foreach (RegistroMJC r in mjcs) {
                        if (r.nombre_nivel.Equals(nombre_registro_seleccionado) && r.hora_juego.Equals(hora_seleccionado) && r.fecha_juego.Equals(fecha_seleccionado))
                            registroBuscado = r;
                    }
                    if (registroBuscado != null) {
                        frm_visualizar_mjc frm = new frm_visualizar_mjc(registroBuscado);
                        frm.ShowDialog();
                    }
                }
                if (tipo_seleccionado.Equals("Ordenacion")) {
                    RegistroMJO registroBuscado = null;
                    foreach (RegistroMJO r in mjos) {
                        if (r.nombre_nivel.Equals(nombre_registro_seleccionado) && r.hora_juego.Equals(hora_seleccionado) && r.fecha_juego.Equals(fecha_seleccionado))
                            registroBuscado = r;
                    }
                    if (registroBuscado != null) {
                        frm_visualizar_mjo frm = new frm_visualizar_mjo(registroBuscado);
                        frm.ShowDialog();
                    }
                }
                if (tipo_seleccionado.Equals("Historia Social")) {
                    RegistroHS registroBuscado = null;
                    foreach (RegistroHS r in historias) {
                        if (r.nombre_nivel.Equals(nombre_registro_seleccionado) && r.hora_juego.Equals(hora_seleccionado) && r.fecha_juego.Equals(fecha_seleccionado))
                            registroBuscado = r;
                    }
                    if (registroBuscado != null) {
                        frm_visualizar_hs frm = new frm_visualizar_hs(registroBuscado);
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
