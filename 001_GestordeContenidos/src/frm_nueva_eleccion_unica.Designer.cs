namespace Gestor_de_Contenidos
{
    partial class frm_nueva_eleccion_unica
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btn_guardar = new System.Windows.Forms.Button();
            this.btn_cancelar = new System.Windows.Forms.Button();
            this.lbl_rellena = new System.Windows.Forms.Label();
            this.tb_imagen = new System.Windows.Forms.TextBox();
            this.tb_text = new System.Windows.Forms.TextBox();
            this.tb_nombre = new System.Windows.Forms.TextBox();
            this.btn_buscar_imagen = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pb_imagen = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_imagen)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_guardar
            // 
            this.btn_guardar.Location = new System.Drawing.Point(434, 206);
            this.btn_guardar.Name = "btn_guardar";
            this.btn_guardar.Size = new System.Drawing.Size(133, 24);
            this.btn_guardar.TabIndex = 4;
            this.btn_guardar.Text = "Guardar";
            this.btn_guardar.UseVisualStyleBackColor = true;
            this.btn_guardar.Click += new System.EventHandler(this.btn_guardar_Click);
            // 
            // btn_cancelar
            // 
            this.btn_cancelar.Location = new System.Drawing.Point(43, 206);
            this.btn_cancelar.Name = "btn_cancelar";
            this.btn_cancelar.Size = new System.Drawing.Size(133, 24);
            this.btn_cancelar.TabIndex = 5;
            this.btn_cancelar.Text = "Cancelar";
            this.btn_cancelar.UseVisualStyleBackColor = true;
            this.btn_cancelar.Click += new System.EventHandler(this.btn_cancelar_Click);
            // 
            // lbl_rellena
            // 
            this.lbl_rellena.AutoSize = true;
            this.lbl_rellena.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.lbl_rellena.Enabled = false;
            this.lbl_rellena.Location = new System.Drawing.Point(439, 47);
            this.lbl_rellena.Name = "lbl_rellena";
            this.lbl_rellena.Size = new System.Drawing.Size(128, 13);
            this.lbl_rellena.TabIndex = 29;
            this.lbl_rellena.Text = "Rellena todos los campos";
            this.lbl_rellena.Visible = false;
            // 
            // tb_imagen
            // 
            this.tb_imagen.Enabled = false;
            this.tb_imagen.Location = new System.Drawing.Point(179, 130);
            this.tb_imagen.Name = "tb_imagen";
            this.tb_imagen.Size = new System.Drawing.Size(207, 20);
            this.tb_imagen.TabIndex = 28;
            this.tb_imagen.TabStop = false;
            this.tb_imagen.TextChanged += new System.EventHandler(this.tb_imagen_TextChanged);
            // 
            // tb_text
            // 
            this.tb_text.Location = new System.Drawing.Point(179, 91);
            this.tb_text.Name = "tb_text";
            this.tb_text.Size = new System.Drawing.Size(207, 20);
            this.tb_text.TabIndex = 2;
            // 
            // tb_nombre
            // 
            this.tb_nombre.Location = new System.Drawing.Point(179, 47);
            this.tb_nombre.Name = "tb_nombre";
            this.tb_nombre.Size = new System.Drawing.Size(207, 20);
            this.tb_nombre.TabIndex = 1;
            // 
            // btn_buscar_imagen
            // 
            this.btn_buscar_imagen.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Search_;
            this.btn_buscar_imagen.Location = new System.Drawing.Point(404, 130);
            this.btn_buscar_imagen.Name = "btn_buscar_imagen";
            this.btn_buscar_imagen.Size = new System.Drawing.Size(40, 24);
            this.btn_buscar_imagen.TabIndex = 3;
            this.btn_buscar_imagen.UseVisualStyleBackColor = true;
            this.btn_buscar_imagen.Click += new System.EventHandler(this.btn_buscar_imagen_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Texto:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Imagen:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Nombre:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Imagen JPG|*.jpg|Imagen PNG|*.png";
            // 
            // pb_imagen
            // 
            this.pb_imagen.Location = new System.Drawing.Point(467, 75);
            this.pb_imagen.Name = "pb_imagen";
            this.pb_imagen.Size = new System.Drawing.Size(100, 79);
            this.pb_imagen.TabIndex = 32;
            this.pb_imagen.TabStop = false;
            this.pb_imagen.Visible = false;
            // 
            // frm_nueva_eleccion_unica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 249);
            this.Controls.Add(this.pb_imagen);
            this.Controls.Add(this.btn_guardar);
            this.Controls.Add(this.btn_cancelar);
            this.Controls.Add(this.lbl_rellena);
            this.Controls.Add(this.tb_imagen);
            this.Controls.Add(this.tb_text);
            this.Controls.Add(this.tb_nombre);
            this.Controls.Add(this.btn_buscar_imagen);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "frm_nueva_eleccion_unica";
            this.Text = "Nueva Elección Única";
            ((System.ComponentModel.ISupportInitialize)(this.pb_imagen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_guardar;
        private System.Windows.Forms.Button btn_cancelar;
        protected System.Windows.Forms.Label lbl_rellena;
        protected System.Windows.Forms.TextBox tb_imagen;
        protected System.Windows.Forms.TextBox tb_text;
        protected System.Windows.Forms.TextBox tb_nombre;
        private System.Windows.Forms.Button btn_buscar_imagen;
        protected System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.PictureBox pb_imagen;
    }
}
