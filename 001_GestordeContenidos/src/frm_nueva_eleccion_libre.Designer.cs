namespace Gestor_de_Contenidos
{
    partial class frm_nueva_eleccion_libre
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_rellena = new System.Windows.Forms.Label();
            this.btn_guardar = new System.Windows.Forms.Button();
            this.btn_cancelar = new System.Windows.Forms.Button();
            this.tb_imagen = new System.Windows.Forms.TextBox();
            this.tb_text = new System.Windows.Forms.TextBox();
            this.tb_nombre = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_desc_sn = new System.Windows.Forms.TextBox();
            this.tb_tipo_sn = new System.Windows.Forms.TextBox();
            this.tb_titulo_sn = new System.Windows.Forms.TextBox();
            this.btn_siguiente_nivel = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pb_imagen = new System.Windows.Forms.PictureBox();
            this.btn_buscar_imagen = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_imagen)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_rellena
            // 
            this.lbl_rellena.AutoSize = true;
            this.lbl_rellena.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.lbl_rellena.Enabled = false;
            this.lbl_rellena.Location = new System.Drawing.Point(451, 30);
            this.lbl_rellena.Name = "lbl_rellena";
            this.lbl_rellena.Size = new System.Drawing.Size(128, 13);
            this.lbl_rellena.TabIndex = 19;
            this.lbl_rellena.Text = "Rellena todos los campos";
            this.lbl_rellena.Visible = false;
            // 
            // btn_guardar
            // 
            this.btn_guardar.Location = new System.Drawing.Point(447, 324);
            this.btn_guardar.Name = "btn_guardar";
            this.btn_guardar.Size = new System.Drawing.Size(133, 24);
            this.btn_guardar.TabIndex = 5;
            this.btn_guardar.Text = "Guardar";
            this.btn_guardar.UseVisualStyleBackColor = true;
            this.btn_guardar.Click += new System.EventHandler(this.btn_guardar_Click);
            // 
            // btn_cancelar
            // 
            this.btn_cancelar.Location = new System.Drawing.Point(34, 324);
            this.btn_cancelar.Name = "btn_cancelar";
            this.btn_cancelar.Size = new System.Drawing.Size(133, 24);
            this.btn_cancelar.TabIndex = 6;
            this.btn_cancelar.Text = "Cancelar";
            this.btn_cancelar.UseVisualStyleBackColor = true;
            this.btn_cancelar.Click += new System.EventHandler(this.btn_cancelar_Click);
            // 
            // tb_imagen
            // 
            this.tb_imagen.Enabled = false;
            this.tb_imagen.Location = new System.Drawing.Point(133, 113);
            this.tb_imagen.Name = "tb_imagen";
            this.tb_imagen.Size = new System.Drawing.Size(207, 20);
            this.tb_imagen.TabIndex = 15;
            this.tb_imagen.TabStop = false;
            this.tb_imagen.TextChanged += new System.EventHandler(this.tb_imagen_TextChanged);
            // 
            // tb_text
            // 
            this.tb_text.Location = new System.Drawing.Point(133, 74);
            this.tb_text.Name = "tb_text";
            this.tb_text.Size = new System.Drawing.Size(207, 20);
            this.tb_text.TabIndex = 2;
            // 
            // tb_nombre
            // 
            this.tb_nombre.Location = new System.Drawing.Point(133, 30);
            this.tb_nombre.Name = "tb_nombre";
            this.tb_nombre.Size = new System.Drawing.Size(207, 20);
            this.tb_nombre.TabIndex = 1;
            this.tb_nombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_nombre_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(52, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Texto:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(52, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Imagen:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Nombre:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Nombre:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_desc_sn);
            this.groupBox1.Controls.Add(this.tb_tipo_sn);
            this.groupBox1.Controls.Add(this.tb_titulo_sn);
            this.groupBox1.Controls.Add(this.btn_siguiente_nivel);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(34, 171);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(545, 122);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Siguiente Nivel";
            // 
            // tb_desc_sn
            // 
            this.tb_desc_sn.Enabled = false;
            this.tb_desc_sn.Location = new System.Drawing.Point(136, 93);
            this.tb_desc_sn.Name = "tb_desc_sn";
            this.tb_desc_sn.Size = new System.Drawing.Size(207, 20);
            this.tb_desc_sn.TabIndex = 25;
            this.tb_desc_sn.TabStop = false;
            // 
            // tb_tipo_sn
            // 
            this.tb_tipo_sn.Enabled = false;
            this.tb_tipo_sn.Location = new System.Drawing.Point(136, 62);
            this.tb_tipo_sn.Name = "tb_tipo_sn";
            this.tb_tipo_sn.Size = new System.Drawing.Size(207, 20);
            this.tb_tipo_sn.TabIndex = 24;
            this.tb_tipo_sn.TabStop = false;
            // 
            // tb_titulo_sn
            // 
            this.tb_titulo_sn.Enabled = false;
            this.tb_titulo_sn.Location = new System.Drawing.Point(136, 30);
            this.tb_titulo_sn.Name = "tb_titulo_sn";
            this.tb_titulo_sn.Size = new System.Drawing.Size(207, 20);
            this.tb_titulo_sn.TabIndex = 23;
            this.tb_titulo_sn.TabStop = false;
            // 
            // btn_siguiente_nivel
            // 
            this.btn_siguiente_nivel.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Next_set_2_;
            this.btn_siguiente_nivel.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_siguiente_nivel.Location = new System.Drawing.Point(420, 62);
            this.btn_siguiente_nivel.Name = "btn_siguiente_nivel";
            this.btn_siguiente_nivel.Size = new System.Drawing.Size(111, 55);
            this.btn_siguiente_nivel.TabIndex = 4;
            this.btn_siguiente_nivel.Text = "Definir Siguiente Nivel";
            this.btn_siguiente_nivel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_siguiente_nivel.UseVisualStyleBackColor = true;
            this.btn_siguiente_nivel.Click += new System.EventHandler(this.btn_siguiente_nivel_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "Descripción:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Tipo nivel:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Imagen JPG|*.jpg|Imagen PNG|*.png";
            // 
            // pb_imagen
            // 
            this.pb_imagen.Location = new System.Drawing.Point(454, 58);
            this.pb_imagen.Name = "pb_imagen";
            this.pb_imagen.Size = new System.Drawing.Size(100, 79);
            this.pb_imagen.TabIndex = 24;
            this.pb_imagen.TabStop = false;
            this.pb_imagen.Visible = false;
            // 
            // btn_buscar_imagen
            // 
            this.btn_buscar_imagen.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Search_;
            this.btn_buscar_imagen.Location = new System.Drawing.Point(358, 113);
            this.btn_buscar_imagen.Name = "btn_buscar_imagen";
            this.btn_buscar_imagen.Size = new System.Drawing.Size(40, 24);
            this.btn_buscar_imagen.TabIndex = 3;
            this.btn_buscar_imagen.UseVisualStyleBackColor = true;
            this.btn_buscar_imagen.Click += new System.EventHandler(this.btn_buscar_imagen_Click);
            // 
            // frm_nueva_eleccion_libre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 360);
            this.Controls.Add(this.pb_imagen);
            this.Controls.Add(this.lbl_rellena);
            this.Controls.Add(this.btn_guardar);
            this.Controls.Add(this.btn_cancelar);
            this.Controls.Add(this.tb_imagen);
            this.Controls.Add(this.tb_text);
            this.Controls.Add(this.tb_nombre);
            this.Controls.Add(this.btn_buscar_imagen);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Name = "frm_nueva_eleccion_libre";
            this.Text = "Nueva Elección Libre";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_imagen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



        private System.Windows.Forms.Label lbl_rellena;
        private System.Windows.Forms.Button btn_guardar;
        private System.Windows.Forms.Button btn_cancelar;
        private System.Windows.Forms.TextBox tb_imagen;
        private System.Windows.Forms.TextBox tb_text;
        private System.Windows.Forms.TextBox tb_nombre;
        private System.Windows.Forms.Button btn_buscar_imagen;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_siguiente_nivel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tb_desc_sn;
        private System.Windows.Forms.TextBox tb_tipo_sn;
        private System.Windows.Forms.TextBox tb_titulo_sn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.PictureBox pb_imagen;
    }
}
