/*
 * A user control that keeps an in-memory list of patients, loaded from the subfolders of Path_base
 * + "Pacientes", each of which holds an index.xml. On Load it reads every folder except "0" into
 * the list and then rebuilds the ListView from it. Adding and editing change only the list, and
 * they reach disk when Guardar calls guardarXML on each patient. Removing a patient deletes its
 * folder at once. Selecting a row stores the text of its Id column, which is then used to find the
 * matching list entry for editing and removal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Gestor_de_Contenidos
{
    public partial class uc_pacientes : uc_base
    {
        /*
         * PROPIEDADES
         */
        List<Paciente> pacientes;
        /// <summary>
        /// Holds the Id column text of the selected row; it is null until a row is first selected.
        /// </summary>
        string id_paciente_seleccionado;

        /*
         * CONSTRUCTOR
         */
        public uc_pacientes()
        {
            InitializeComponent();
            // The list starts empty; the Load handler fills it.
            pacientes = new List<Paciente>();
        }

        private void uc_pacientes_Load(object sender, EventArgs e)
        {
            // Disk is read before the ListView is filled, since the view is built only from the
            // list.
            cargarPacientesXML();
            cargarListView();
        }
        #region Funciones Auxiliares
        /*
         * Carga del ListView los pacientes existentes.
         */ 
        private void cargarListView()
        {
            // Rows are rebuilt from scratch, so the view always mirrors the list in its order.
            // This runs after every add, edit and removal.
            lv_pacientes.Items.Clear();

            foreach (Paciente paciente in pacientes)
            {
                ListViewItem item = new ListViewItem(paciente.Id.ToString());
                item.SubItems.Add(paciente.Nombre);
                item.SubItems.Add(paciente.Apellidos);
                // The date is shown in the current culture's short format.
                item.SubItems.Add(paciente.Fecha_nacimiento.ToShortDateString());
                lv_pacientes.Items.Add(item);
            }
        }

        /*
         * Carga de la lista de pacientes existentes.
         */ 
        private void cargarPacientesXML() {
            // Path_base is joined without a separator, so it must end with one. If the folder is
            // missing, the list stays empty.
            if (System.IO.Directory.Exists(frm_principal.getInstance().Path_base + "Pacientes"))
            {
                //Obtención de todos los directorios dentro de "Pacientes".
                foreach (string directorio in System.IO.Directory.EnumerateDirectories(frm_principal.getInstance().Path_base + "Pacientes"))
                {
                    // Splitting on both separators gives the last path segment, the folder name,
                    // whichever separator the path uses.
                    string[] splitDir = directorio.Split('\\', '/');
                    //El directorio 0 está siempre vacío, así que no lo tratamos
                    if (!splitDir[splitDir.Length - 1].Equals("0"))
                    {
                        //Obtenemos del XML la información del paciente.
                        XmlDocument doc = new XmlDocument();
                        // A folder without a readable index.xml makes XmlDocument.Load throw, and
                        // nothing here catches it.
                        doc.Load(directorio + "/index.xml");
                        XmlNodeList infoPaciente = doc.GetElementsByTagName("paciente");
                        // Only the first paciente element is read; each of the four attributes
                        // must be present.
                        string nombre = infoPaciente[0].Attributes.GetNamedItem("nombre").InnerText.Trim();
                        string apellidos = infoPaciente[0].Attributes.GetNamedItem("apellidos").InnerText.Trim();
                        string id = infoPaciente[0].Attributes.GetNamedItem("id").InnerText.Trim();
                        string fecha = infoPaciente[0].Attributes.GetNamedItem("fecha").InnerText.Trim();
                        // The date is expected as day/month/year. Pieces 0, 1 and 2 are passed to
                        // DateTime in reverse order as year, month and day.
                        string[] fechaSplit = fecha.Split('/');
                        DateTime fecha_nac = new DateTime(int.Parse(fechaSplit[2]), int.Parse(fechaSplit[1]), int.Parse(fechaSplit[0]));

                        Paciente paciente = new Paciente(nombre, apellidos, fecha_nac);
                        // The Id comes from the XML attribute, not from the folder name.
                        paciente.Id = int.Parse(id);
                        pacientes.Add(paciente);
                    }
                }
            }
        }

        /*
         * Asigna un identificador a un paciente. Cada paciente sea único respecto a paciente
         * antiguos y actuales.
         */ 
        private void asignarIdentificador(Paciente p)
        {
            // Finds the smallest positive integer not used by any patient in the list. For Ids 1,
            // 2 and 4: 1 and 2 are taken and 3 is free, so p gets 3. Ids of patients already
            // removed from the list can be handed out again.
            for (int i = 1; i >= 1; i++)
            {
                // bien becomes true when i is already taken, which ends the inner scan early.
                bool bien = false;
                for (int j = 0; j < pacientes.Count && !bien; j++)
                {
                    if (pacientes[j].Id == i)
                        bien = true;
                }
                if (!bien)
                {
                    p.Id = i;
                    // Setting i to -2 makes the loop's i++ give -1, which fails i >= 1 and ends
                    // the outer loop.
                    i = -2;
                }
            }
        }
        #endregion

        #region Botones
        /*
         * Abre el dialogo Nuevo paciente para insertar un paciente nuevo, y lo coloca al final
         * de la lista.
         */ 
        private void btn_nuevo_paciente_Click(object sender, EventArgs e)
        {
            frm_nuevo_paciente frm = new frm_nuevo_paciente();
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Paciente p = frm.getPaciente();
                // p is not in the list yet, so its own current Id plays no part in the search.
                asignarIdentificador(p);
                pacientes.Add(p);
                // The new patient appears last, because the list is appended to and the view
                // follows list order.
                cargarListView();
            }
        }

        /*
         * Se guardan todos los pacientes en sus directorios correspondientes, creándolos de nuevo 
         * si es preciso.
         */ 
        private void btn_guardar_Click(object sender, EventArgs e)
        {
            foreach (Paciente paciente in pacientes)
            {
                // Every patient in the list is written, whether or not it changed.
                paciente.guardarXML();
            }

            // This control is replaced by the main screen, and the in-memory list goes with it.
            frm_principal.getInstance().cambiarPantalla(new uc_pantalla_principal());
        }
        #endregion

        #region ListView_Items Functions

        /*
         * Se borra un paciente y su directorio.
         */ 
        private void eliminar_paciente_Click(object sender, EventArgs e)
        {
            // Stays null when nothing has been selected or no Id matches.
            Paciente paciente = null;
            if (id_paciente_seleccionado != null)
            {
                foreach (Paciente paciente2 in pacientes)
                {
                    // The stored Id text is parsed again for each patient. If several matched, the
                    // last one would win.
                    if (paciente2.Id == int.Parse(id_paciente_seleccionado))
                        paciente = paciente2;
                }
                //Se ocultan los campos de edición de pacientes.
                btn_guardar_cambios.Visible = false;
                lbl_apellidos.Visible = false;
                lbl_fecha.Visible = false;
                dateTimePicker1.Visible = false;
                label1.Visible = false;
                lbl_nombre.Visible = false;
                label2.Visible = false;
                tb_apellidos.Visible = false;
                tb_id.Visible = false;
                tb_nombre.Visible = false;
                tb_observaciones.Visible = false;
                gb_paciente.Visible = false;
            }
            //Borrado de lista de pacientes
            pacientes.Remove(paciente);

            //Borrado de los campos de los TextBox de Edición
            tb_apellidos.Text = "";
            tb_id.Text = "";
            tb_nombre.Text = "";
            // The picker goes back to today, so no value from the removed patient is left on
            // screen.
            dateTimePicker1.Value = DateTime.Today;
            cargarListView();

            //Borrado de directorio del Paciente
            try
            {
                // The folder is deleted at once, before any Guardar. A failure is told to the
                // user; the patient stays out of the list.
                System.IO.Directory.Delete(frm_principal.getInstance().Path_base + "Pacientes/" + paciente.Id + "/", true);
            }
            catch (Exception)
            {
                // Also reached when paciente is null, because reading its Id throws inside the
                // try.
                MessageBox.Show("No se ha podido borrar la carpeta del paciente", "Error borrando paciente", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /*
         * Al seleccionar un paciente del ListView abre su ficha de edición.
         */ 
        private void lv_pacientes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row can be selected.
            if (lv_pacientes.SelectedItems.Count > 0)
            {
                ListViewItem item = lv_pacientes.SelectedItems[0];
                // The item's own text is the first column, the Id.
                id_paciente_seleccionado = item.Text;
                eliminar_paciente.Enabled = true;
                btn_guardar_cambios.Enabled = true;

                // The fields are filled before the group is shown, so old values never appear.
                cargaPacienteEdicion(int.Parse(id_paciente_seleccionado));
                btn_guardar_cambios.Visible = true;
                lbl_apellidos.Visible = true;
                lbl_fecha.Visible = true;
                dateTimePicker1.Visible = true;
                label1.Visible = true;
                lbl_nombre.Visible = true;
                label2.Visible = true;
                tb_apellidos.Visible = true;
                tb_id.Visible = true;
                tb_nombre.Visible = true;
                tb_observaciones.Visible = true;
                gb_paciente.Visible = true;
            }
            else
            {
                // Moving from one row to another usually raises this event twice, first with no
                // row selected, so the group briefly hides before it shows again.
                eliminar_paciente.Enabled = false;
                btn_guardar_cambios.Enabled = false;

                btn_guardar_cambios.Visible = false;
                lbl_apellidos.Visible = false;
                lbl_fecha.Visible = false;
                dateTimePicker1.Visible = false;
                label1.Visible = false;
                lbl_nombre.Visible = false;
                label2.Visible = false;
                tb_apellidos.Visible = false;
                tb_id.Visible = false;
                tb_nombre.Visible = false;
                tb_observaciones.Visible = false;
                gb_paciente.Visible = false;
            }
        }

        /*
         * Carga del paciente en los TextBox para su edición.
         * No se cargan las observaciones.
         */ 
        private void cargaPacienteEdicion(int id_paciente_seleccionado)
        {
            // If no Id matches, the fields keep their previous values.
            foreach (Paciente paciente in pacientes)
            {
                if (paciente.Id == id_paciente_seleccionado)
                {
                    tb_nombre.Text = paciente.Nombre;
                    tb_apellidos.Text = paciente.Apellidos;
                    tb_id.Text = paciente.Id.ToString();
                    dateTimePicker1.Value = paciente.Fecha_nacimiento;
                }
            }
        }

        /*
         * Se guardan los cambios del paciente seleccionado para su edición
         */ 
        private void btn_guardar_cambios_Click(object sender, EventArgs e)
        {
            if (id_paciente_seleccionado != null)
            {
                // Only name and surname are checked; the picker always holds a date.
                if (tb_apellidos.Text.Equals("") || tb_nombre.Text.Equals(""))
                {
                    MessageBox.Show("No se han rellenado todos los campos", "Incompleto", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // A date equal to Today gives CompareTo 0 and is accepted. Any later date is
                    // rejected and nothing changes.
                    if (dateTimePicker1.Value.CompareTo(DateTime.Today) <= 0)
                    {
                        foreach (Paciente paciente in pacientes)
                        {
                            if (paciente.Id == int.Parse(id_paciente_seleccionado))
                            {
                                // Only the in-memory patient is changed; disk is updated on
                                // Guardar.
                                paciente.Nombre = tb_nombre.Text;
                                paciente.Apellidos = tb_apellidos.Text;
                                paciente.Fecha_nacimiento = dateTimePicker1.Value;
                            }
                        }
                        // The view is rebuilt so the edited values appear in the list.
                        cargarListView();
                    }
                    else
                    {
                        MessageBox.Show("La fecha debe ser menor que la fecha actual", "Fecha Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /*
         * Se vuelve a la pantalla principal.
         */ 
        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            // Leaving without guardarXML drops additions and edits that were not saved. Deleted
            // folders are already gone from disk.
            frm_principal.getInstance().cambiarPantalla(new uc_pantalla_principal());
        }
        #endregion
    }
}
