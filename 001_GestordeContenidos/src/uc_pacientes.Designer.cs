namespace Gestor_de_Contenidos
{
    partial class uc_pacientes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lbl_selecciona_paciente = new System.Windows.Forms.Label();
            this.lv_pacientes = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.gb_paciente = new System.Windows.Forms.GroupBox();
            this.btn_guardar_cambios = new System.Windows.Forms.Button();
            this.tb_observaciones = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_id = new System.Windows.Forms.TextBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_fecha = new System.Windows.Forms.Label();
            this.lbl_apellidos = new System.Windows.Forms.Label();
            this.tb_apellidos = new System.Windows.Forms.TextBox();
            this.lbl_nombre = new System.Windows.Forms.Label();
            this.tb_nombre = new System.Windows.Forms.TextBox();
            this.btn_cancelar = new System.Windows.Forms.Button();
            this.eliminar_paciente = new System.Windows.Forms.Button();
            this.btn_guardar = new System.Windows.Forms.Button();
            this.btn_nuevo_paciente = new System.Windows.Forms.Button();
            this.gb_paciente.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_selecciona_paciente
            // 
            this.lbl_selecciona_paciente.AutoSize = true;
            this.lbl_selecciona_paciente.Location = new System.Drawing.Point(48, 64);
            this.lbl_selecciona_paciente.Name = "lbl_selecciona_paciente";
            this.lbl_selecciona_paciente.Size = new System.Drawing.Size(165, 13);
            this.lbl_selecciona_paciente.TabIndex = 0;
            this.lbl_selecciona_paciente.Text = "Selecciona el paciente de la lista:";
            // 
            // lv_pacientes
            // 
            this.lv_pacientes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lv_pacientes.FullRowSelect = true;
            this.lv_pacientes.GridLines = true;
            this.lv_pacientes.Location = new System.Drawing.Point(51, 91);
            this.lv_pacientes.MultiSelect = false;
            this.lv_pacientes.Name = "lv_pacientes";
            this.lv_pacientes.Size = new System.Drawing.Size(428, 314);
            this.lv_pacientes.TabIndex = 1;
            this.lv_pacientes.UseCompatibleStateImageBehavior = false;
            this.lv_pacientes.View = System.Windows.Forms.View.Details;
            this.lv_pacientes.SelectedIndexChanged += new System.EventHandler(this.lv_pacientes_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Id";
            this.columnHeader1.Width = 47;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Nombre";
            this.columnHeader2.Width = 112;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Apellidos";
            this.columnHeader3.Width = 117;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Fecha Nacimiento";
            this.columnHeader4.Width = 115;
            // 
            // gb_paciente
            // 
            this.gb_paciente.Controls.Add(this.btn_guardar_cambios);
            this.gb_paciente.Controls.Add(this.tb_observaciones);
            this.gb_paciente.Controls.Add(this.label2);
            this.gb_paciente.Controls.Add(this.tb_id);
            this.gb_paciente.Controls.Add(this.dateTimePicker1);
            this.gb_paciente.Controls.Add(this.label1);
            this.gb_paciente.Controls.Add(this.lbl_fecha);
            this.gb_paciente.Controls.Add(this.lbl_apellidos);
            this.gb_paciente.Controls.Add(this.tb_apellidos);
            this.gb_paciente.Controls.Add(this.lbl_nombre);
            this.gb_paciente.Controls.Add(this.tb_nombre);
            this.gb_paciente.Location = new System.Drawing.Point(517, 91);
            this.gb_paciente.Name = "gb_paciente";
            this.gb_paciente.Size = new System.Drawing.Size(423, 379);
            this.gb_paciente.TabIndex = 3;
            this.gb_paciente.TabStop = false;
            this.gb_paciente.Text = "Paciente";
            this.gb_paciente.Visible = false;
            // 
            // btn_guardar_cambios
            // 
            this.btn_guardar_cambios.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Save_;
            this.btn_guardar_cambios.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_guardar_cambios.Location = new System.Drawing.Point(240, 334);
            this.btn_guardar_cambios.Name = "btn_guardar_cambios";
            this.btn_guardar_cambios.Size = new System.Drawing.Size(115, 23);
            this.btn_guardar_cambios.TabIndex = 13;
            this.btn_guardar_cambios.Text = "Guardar Cambios Paciente";
            this.btn_guardar_cambios.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_guardar_cambios.UseVisualStyleBackColor = true;
            this.btn_guardar_cambios.Visible = false;
            this.btn_guardar_cambios.Click += new System.EventHandler(this.btn_guardar_cambios_Click);
            // 
            // tb_observaciones
            // 
            this.tb_observaciones.Enabled = false;
            this.tb_observaciones.Location = new System.Drawing.Point(118, 205);
            this.tb_observaciones.Multiline = true;
            this.tb_observaciones.Name = "tb_observaciones";
            this.tb_observaciones.Size = new System.Drawing.Size(237, 100);
            this.tb_observaciones.TabIndex = 12;
            this.tb_observaciones.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 205);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Observaciones:";
            this.label2.Visible = false;
            // 
            // tb_id
            // 
            this.tb_id.Enabled = false;
            this.tb_id.Location = new System.Drawing.Point(118, 171);
            this.tb_id.Name = "tb_id";
            this.tb_id.Size = new System.Drawing.Size(46, 20);
            this.tb_id.TabIndex = 10;
            this.tb_id.Visible = false;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(118, 137);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(198, 20);
            this.dateTimePicker1.TabIndex = 4;
            this.dateTimePicker1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 171);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Id:";
            this.label1.Visible = false;
            // 
            // lbl_fecha
            // 
            this.lbl_fecha.AutoSize = true;
            this.lbl_fecha.Location = new System.Drawing.Point(26, 137);
            this.lbl_fecha.Name = "lbl_fecha";
            this.lbl_fecha.Size = new System.Drawing.Size(69, 13);
            this.lbl_fecha.TabIndex = 8;
            this.lbl_fecha.Text = "Fecha Nac. :";
            this.lbl_fecha.Visible = false;
            // 
            // lbl_apellidos
            // 
            this.lbl_apellidos.AutoSize = true;
            this.lbl_apellidos.Location = new System.Drawing.Point(26, 100);
            this.lbl_apellidos.Name = "lbl_apellidos";
            this.lbl_apellidos.Size = new System.Drawing.Size(52, 13);
            this.lbl_apellidos.TabIndex = 6;
            this.lbl_apellidos.Text = "Apellidos:";
            this.lbl_apellidos.Visible = false;
            // 
            // tb_apellidos
            // 
            this.tb_apellidos.Location = new System.Drawing.Point(118, 97);
            this.tb_apellidos.Name = "tb_apellidos";
            this.tb_apellidos.Size = new System.Drawing.Size(198, 20);
            this.tb_apellidos.TabIndex = 5;
            this.tb_apellidos.Visible = false;
            // 
            // lbl_nombre
            // 
            this.lbl_nombre.AutoSize = true;
            this.lbl_nombre.Location = new System.Drawing.Point(26, 64);
            this.lbl_nombre.Name = "lbl_nombre";
            this.lbl_nombre.Size = new System.Drawing.Size(47, 13);
            this.lbl_nombre.TabIndex = 4;
            this.lbl_nombre.Text = "Nombre:";
            this.lbl_nombre.Visible = false;
            // 
            // tb_nombre
            // 
            this.tb_nombre.Location = new System.Drawing.Point(118, 61);
            this.tb_nombre.Name = "tb_nombre";
            this.tb_nombre.Size = new System.Drawing.Size(198, 20);
            this.tb_nombre.TabIndex = 0;
            this.tb_nombre.Visible = false;
            // 
            // btn_cancelar
            // 
            this.btn_cancelar.Location = new System.Drawing.Point(51, 512);
            this.btn_cancelar.Name = "btn_cancelar";
            this.btn_cancelar.Size = new System.Drawing.Size(115, 23);
            this.btn_cancelar.TabIndex = 15;
            this.btn_cancelar.Text = "Cancelar";
            this.btn_cancelar.UseVisualStyleBackColor = true;
            this.btn_cancelar.Click += new System.EventHandler(this.btn_cancelar_Click);
            // 
            // eliminar_paciente
            // 
            this.eliminar_paciente.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Delete_;
            this.eliminar_paciente.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.eliminar_paciente.Location = new System.Drawing.Point(368, 425);
            this.eliminar_paciente.Name = "eliminar_paciente";
            this.eliminar_paciente.Size = new System.Drawing.Size(111, 23);
            this.eliminar_paciente.TabIndex = 16;
            this.eliminar_paciente.Text = "Eliminar Paciente";
            this.eliminar_paciente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.eliminar_paciente.UseVisualStyleBackColor = true;
            this.eliminar_paciente.Click += new System.EventHandler(this.eliminar_paciente_Click);
            // 
            // btn_guardar
            // 
            this.btn_guardar.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Save_all_;
            this.btn_guardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_guardar.Location = new System.Drawing.Point(854, 512);
            this.btn_guardar.Name = "btn_guardar";
            this.btn_guardar.Size = new System.Drawing.Size(115, 23);
            this.btn_guardar.TabIndex = 14;
            this.btn_guardar.Text = "Guardar";
            this.btn_guardar.UseVisualStyleBackColor = true;
            this.btn_guardar.Click += new System.EventHandler(this.btn_guardar_Click);
            // 
            // btn_nuevo_paciente
            // 
            this.btn_nuevo_paciente.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Plus_;
            this.btn_nuevo_paciente.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_nuevo_paciente.Location = new System.Drawing.Point(51, 425);
            this.btn_nuevo_paciente.Name = "btn_nuevo_paciente";
            this.btn_nuevo_paciente.Size = new System.Drawing.Size(111, 23);
            this.btn_nuevo_paciente.TabIndex = 2;
            this.btn_nuevo_paciente.Text = "Nuevo Paciente";
            this.btn_nuevo_paciente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_nuevo_paciente.UseVisualStyleBackColor = true;
            this.btn_nuevo_paciente.Click += new System.EventHandler(this.btn_nuevo_paciente_Click);
            // 
            // uc_pacientes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.eliminar_paciente);
            this.Controls.Add(this.btn_cancelar);
            this.Controls.Add(this.btn_guardar);
            this.Controls.Add(this.gb_paciente);
            this.Controls.Add(this.btn_nuevo_paciente);
            this.Controls.Add(this.lv_pacientes);
            this.Controls.Add(this.lbl_selecciona_paciente);
            this.Name = "uc_pacientes";
            this.Size = new System.Drawing.Size(1083, 640);
            this.Load += new System.EventHandler(this.uc_pacientes_Load);
            this.Controls.SetChildIndex(this.lbl_selecciona_paciente, 0);
            this.Controls.SetChildIndex(this.lv_pacientes, 0);
            this.Controls.SetChildIndex(this.btn_nuevo_paciente, 0);
            this.Controls.SetChildIndex(this.gb_paciente, 0);
            this.Controls.SetChildIndex(this.btn_guardar, 0);
            this.Controls.SetChildIndex(this.btn_cancelar, 0);
            this.Controls.SetChildIndex(this.eliminar_paciente, 0);
            this.gb_paciente.ResumeLayout(false);
            this.gb_paciente.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_selecciona_paciente;
        private System.Windows.Forms.Button btn_nuevo_paciente;
        private System.Windows.Forms.GroupBox gb_paciente;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_fecha;
        private System.Windows.Forms.Label lbl_apellidos;
        private System.Windows.Forms.TextBox tb_apellidos;
        private System.Windows.Forms.Label lbl_nombre;
        private System.Windows.Forms.TextBox tb_nombre;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        public System.Windows.Forms.ListView lv_pacientes;
        private System.Windows.Forms.TextBox tb_observaciones;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_id;
        private System.Windows.Forms.Button btn_guardar_cambios;
        private System.Windows.Forms.Button btn_guardar;
        private System.Windows.Forms.Button btn_cancelar;
        private System.Windows.Forms.Button eliminar_paciente;
    }
}
