/*
 * Collects a patient's name, surnames and birth date, and builds the Paciente only when Guardar
 * passes both checks. Until then getPaciente returns null, and Cancelar closes the dialog with
 * Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Dialog for a new patient: name, surnames and birth date. The caller gives it its Id.
    /// </summary>
    public class frm_nuevo_paciente : Form
    {
        private Paciente paciente;

        private TextBox tb_nombre;
        private TextBox tb_apellidos;
        private DateTimePicker dtp_fecha;
        private Label lbl_rellena;
        private Button btn_guardar;
        private Button btn_cancelar;

        public frm_nuevo_paciente()
        {
            InitializeComponent();
        }

        private void btn_guardar_Click(object sender, EventArgs e)
        {
            // Fields that are blank after trimming show the hint and keep the dialog open.
            if (tb_nombre.Text.Trim().Equals("") || tb_apellidos.Text.Trim().Equals(""))
                lbl_rellena.Visible = true;
            else if (dtp_fecha.Value.Date.CompareTo(DateTime.Today) > 0)
                MessageBox.Show("La fecha debe ser menor que la fecha actual", "Fecha Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                // The patient keeps the trimmed texts and the date without its time.
                paciente = new Paciente(tb_nombre.Text.Trim(), tb_apellidos.Text.Trim(), dtp_fecha.Value.Date);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        public Paciente getPaciente()
        {
            return paciente;
        }

        private void InitializeComponent()
        {
            this.tb_nombre = new TextBox();
            this.tb_apellidos = new TextBox();
            this.dtp_fecha = new DateTimePicker();
            this.lbl_rellena = new Label();
            this.btn_guardar = new Button();
            this.btn_cancelar = new Button();
            this.SuspendLayout();

            string[] etiquetas = { "Nombre:", "Apellidos:", "Fecha de nacimiento:" };
            for (int i = 0; i < etiquetas.Length; i++)
            {
                Label etiqueta = new Label();
                etiqueta.AutoSize = true;
                etiqueta.Location = new Point(40, 47 + i * 44);
                etiqueta.Text = etiquetas[i];
                this.Controls.Add(etiqueta);
            }
            this.tb_nombre.Location = new Point(179, 44);
            this.tb_nombre.Size = new Size(207, 20);
            this.tb_apellidos.Location = new Point(179, 88);
            this.tb_apellidos.Size = new Size(207, 20);
            this.dtp_fecha.Format = DateTimePickerFormat.Short;
            this.dtp_fecha.Location = new Point(179, 132);
            this.dtp_fecha.Size = new Size(207, 20);
            this.lbl_rellena.AutoSize = true;
            this.lbl_rellena.Location = new Point(179, 166);
            this.lbl_rellena.Text = "Rellena todos los campos";
            this.lbl_rellena.Visible = false;
            this.btn_guardar.Location = new Point(253, 190);
            this.btn_guardar.Size = new Size(133, 24);
            this.btn_guardar.Text = "Guardar";
            this.btn_guardar.Click += new EventHandler(this.btn_guardar_Click);
            this.btn_cancelar.Location = new Point(43, 190);
            this.btn_cancelar.Size = new Size(133, 24);
            this.btn_cancelar.Text = "Cancelar";
            this.btn_cancelar.Click += new EventHandler(this.btn_cancelar_Click);

            this.ClientSize = new Size(430, 235);
            this.Controls.Add(this.tb_nombre);
            this.Controls.Add(this.tb_apellidos);
            this.Controls.Add(this.dtp_fecha);
            this.Controls.Add(this.lbl_rellena);
            this.Controls.Add(this.btn_guardar);
            this.Controls.Add(this.btn_cancelar);
            this.Name = "frm_nuevo_paciente";
            this.Text = "Nuevo Paciente";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
