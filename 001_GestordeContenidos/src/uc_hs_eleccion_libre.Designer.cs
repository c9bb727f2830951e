namespace Gestor_de_Contenidos
{
    partial class uc_hs_eleccion_libre
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.lv_elecciones = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lbl_nombre = new System.Windows.Forms.Label();
            this.tb_texto = new System.Windows.Forms.TextBox();
            this.tb_nombre = new System.Windows.Forms.TextBox();
            this.lbl_texto = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pb_color = new System.Windows.Forms.PictureBox();
            this.pb_imagen = new System.Windows.Forms.PictureBox();
            this.rb_color = new System.Windows.Forms.RadioButton();
            this.rb_fondo = new System.Windows.Forms.RadioButton();
            this.tb_fondo = new System.Windows.Forms.TextBox();
            this.btn_buscar_imagen = new System.Windows.Forms.Button();
            this.btn_selecciona_color = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_implementar = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_eliminar_nivel = new System.Windows.Forms.Button();
            this.btn_nueva_eleccion = new System.Windows.Forms.Button();
            this.btn_finalizar_hs = new System.Windows.Forms.Button();
            this.btn_editar_eleccion = new System.Windows.Forms.Button();
            this.btn_eliminar_elección = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_imagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lv_elecciones
            // 
            this.lv_elecciones.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lv_elecciones.FullRowSelect = true;
            this.lv_elecciones.GridLines = true;
            this.lv_elecciones.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_elecciones.Location = new System.Drawing.Point(358, 399);
            this.lv_elecciones.MultiSelect = false;
            this.lv_elecciones.Name = "lv_elecciones";
            this.lv_elecciones.Size = new System.Drawing.Size(482, 239);
            this.lv_elecciones.TabIndex = 85;
            this.lv_elecciones.UseCompatibleStateImageBehavior = false;
            this.lv_elecciones.View = System.Windows.Forms.View.Details;
            this.lv_elecciones.SelectedIndexChanged += new System.EventHandler(this.lv_elecciones_SelectedIndexChanged);
            this.lv_elecciones.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_elecciones_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Nombre Elección";
            this.columnHeader1.Width = 139;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tipo Siguiente Nivel";
            this.columnHeader2.Width = 175;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Nombre Siguiente Nivel";
            this.columnHeader3.Width = 141;
            // 
            // lbl_nombre
            // 
            this.lbl_nombre.AutoSize = true;
            this.lbl_nombre.Location = new System.Drawing.Point(355, 45);
            this.lbl_nombre.Name = "lbl_nombre";
            this.lbl_nombre.Size = new System.Drawing.Size(74, 13);
            this.lbl_nombre.TabIndex = 76;
            this.lbl_nombre.Text = "Nombre Nivel:";
            // 
            // tb_texto
            // 
            this.tb_texto.Location = new System.Drawing.Point(517, 98);
            this.tb_texto.Multiline = true;
            this.tb_texto.Name = "tb_texto";
            this.tb_texto.Size = new System.Drawing.Size(226, 72);
            this.tb_texto.TabIndex = 2;
            this.tb_texto.TextChanged += new System.EventHandler(this.tb_texto_TextChanged);
            // 
            // tb_nombre
            // 
            this.tb_nombre.Location = new System.Drawing.Point(517, 45);
            this.tb_nombre.Name = "tb_nombre";
            this.tb_nombre.Size = new System.Drawing.Size(226, 20);
            this.tb_nombre.TabIndex = 1;
            this.tb_nombre.TextChanged += new System.EventHandler(this.tb_nombre_TextChanged);
            this.tb_nombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_nombre_KeyPress);
            // 
            // lbl_texto
            // 
            this.lbl_texto.AutoSize = true;
            this.lbl_texto.Location = new System.Drawing.Point(355, 98);
            this.lbl_texto.Name = "lbl_texto";
            this.lbl_texto.Size = new System.Drawing.Size(91, 13);
            this.lbl_texto.TabIndex = 77;
            this.lbl_texto.Text = "Texto descriptivo:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pb_color);
            this.groupBox1.Controls.Add(this.pb_imagen);
            this.groupBox1.Controls.Add(this.rb_color);
            this.groupBox1.Controls.Add(this.rb_fondo);
            this.groupBox1.Controls.Add(this.tb_fondo);
            this.groupBox1.Controls.Add(this.btn_buscar_imagen);
            this.groupBox1.Controls.Add(this.btn_selecciona_color);
            this.groupBox1.Location = new System.Drawing.Point(358, 215);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(551, 130);
            this.groupBox1.TabIndex = 94;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fondo Nivel";
            // 
            // pb_color
            // 
            this.pb_color.Location = new System.Drawing.Point(241, 89);
            this.pb_color.Name = "pb_color";
            this.pb_color.Size = new System.Drawing.Size(153, 23);
            this.pb_color.TabIndex = 24;
            this.pb_color.TabStop = false;
            // 
            // pb_imagen
            // 
            this.pb_imagen.Location = new System.Drawing.Point(428, 33);
            this.pb_imagen.Name = "pb_imagen";
            this.pb_imagen.Size = new System.Drawing.Size(100, 79);
            this.pb_imagen.TabIndex = 23;
            this.pb_imagen.TabStop = false;
            // 
            // rb_color
            // 
            this.rb_color.AutoSize = true;
            this.rb_color.Location = new System.Drawing.Point(9, 89);
            this.rb_color.Name = "rb_color";
            this.rb_color.Size = new System.Drawing.Size(49, 17);
            this.rb_color.TabIndex = 22;
            this.rb_color.Text = "Color";
            this.rb_color.UseVisualStyleBackColor = true;
            // 
            // rb_fondo
            // 
            this.rb_fondo.AutoSize = true;
            this.rb_fondo.Checked = true;
            this.rb_fondo.Location = new System.Drawing.Point(9, 45);
            this.rb_fondo.Name = "rb_fondo";
            this.rb_fondo.Size = new System.Drawing.Size(60, 17);
            this.rb_fondo.TabIndex = 21;
            this.rb_fondo.TabStop = true;
            this.rb_fondo.Text = "Imagen";
            this.rb_fondo.UseVisualStyleBackColor = true;
            this.rb_fondo.CheckedChanged += new System.EventHandler(this.rb_fondo_CheckedChanged);
            // 
            // tb_fondo
            // 
            this.tb_fondo.Enabled = false;
            this.tb_fondo.Location = new System.Drawing.Point(168, 45);
            this.tb_fondo.Name = "tb_fondo";
            this.tb_fondo.Size = new System.Drawing.Size(226, 20);
            this.tb_fondo.TabIndex = 17;
            this.tb_fondo.TabStop = false;
            this.tb_fondo.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // btn_buscar_imagen
            // 
            this.btn_buscar_imagen.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Search_;
            this.btn_buscar_imagen.Location = new System.Drawing.Point(115, 45);
            this.btn_buscar_imagen.Name = "btn_buscar_imagen";
            this.btn_buscar_imagen.Size = new System.Drawing.Size(31, 23);
            this.btn_buscar_imagen.TabIndex = 3;
            this.btn_buscar_imagen.UseVisualStyleBackColor = true;
            this.btn_buscar_imagen.Click += new System.EventHandler(this.btn_buscar_imagen_Click);
            // 
            // btn_selecciona_color
            // 
            this.btn_selecciona_color.Enabled = false;
            this.btn_selecciona_color.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Select_color_;
            this.btn_selecciona_color.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_selecciona_color.Location = new System.Drawing.Point(115, 89);
            this.btn_selecciona_color.Name = "btn_selecciona_color";
            this.btn_selecciona_color.Size = new System.Drawing.Size(112, 23);
            this.btn_selecciona_color.TabIndex = 19;
            this.btn_selecciona_color.Text = "Selecciona Color";
            this.btn_selecciona_color.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_selecciona_color.UseVisualStyleBackColor = true;
            this.btn_selecciona_color.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(88, 588);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 95;
            this.label1.Text = "Nivel Incompleto";
            // 
            // btn_implementar
            // 
            this.btn_implementar.Enabled = false;
            this.btn_implementar.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Design_;
            this.btn_implementar.Location = new System.Drawing.Point(846, 516);
            this.btn_implementar.Name = "btn_implementar";
            this.btn_implementar.Size = new System.Drawing.Size(113, 36);
            this.btn_implementar.TabIndex = 97;
            this.btn_implementar.Text = "Rellenar Elección";
            this.btn_implementar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_implementar.UseVisualStyleBackColor = true;
            this.btn_implementar.Click += new System.EventHandler(this.btn_implementar_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Yellow;
            this.pictureBox1.Location = new System.Drawing.Point(55, 588);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 13);
            this.pictureBox1.TabIndex = 96;
            this.pictureBox1.TabStop = false;
            // 
            // btn_eliminar_nivel
            // 
            this.btn_eliminar_nivel.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Refuse_;
            this.btn_eliminar_nivel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_eliminar_nivel.Location = new System.Drawing.Point(3, 661);
            this.btn_eliminar_nivel.Name = "btn_eliminar_nivel";
            this.btn_eliminar_nivel.Size = new System.Drawing.Size(98, 23);
            this.btn_eliminar_nivel.TabIndex = 93;
            this.btn_eliminar_nivel.Text = "Eliminar Nivel";
            this.btn_eliminar_nivel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_eliminar_nivel.UseVisualStyleBackColor = true;
            this.btn_eliminar_nivel.Click += new System.EventHandler(this.btn_eliminar_nivel_Click);
            // 
            // btn_nueva_eleccion
            // 
            this.btn_nueva_eleccion.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Plus_;
            this.btn_nueva_eleccion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_nueva_eleccion.Location = new System.Drawing.Point(358, 370);
            this.btn_nueva_eleccion.Name = "btn_nueva_eleccion";
            this.btn_nueva_eleccion.Size = new System.Drawing.Size(107, 23);
            this.btn_nueva_eleccion.TabIndex = 4;
            this.btn_nueva_eleccion.Text = "Nueva Elección";
            this.btn_nueva_eleccion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_nueva_eleccion.UseVisualStyleBackColor = true;
            this.btn_nueva_eleccion.Click += new System.EventHandler(this.btn_nueva_eleccion_Click);
            // 
            // btn_finalizar_hs
            // 
            this.btn_finalizar_hs.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Save_all_;
            this.btn_finalizar_hs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_finalizar_hs.Location = new System.Drawing.Point(1085, 45);
            this.btn_finalizar_hs.Name = "btn_finalizar_hs";
            this.btn_finalizar_hs.Size = new System.Drawing.Size(153, 23);
            this.btn_finalizar_hs.TabIndex = 91;
            this.btn_finalizar_hs.Text = "Finalizar Historia Social";
            this.btn_finalizar_hs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_finalizar_hs.UseVisualStyleBackColor = true;
            this.btn_finalizar_hs.Click += new System.EventHandler(this.btn_finalizar_hs_Click);
            // 
            // btn_editar_eleccion
            // 
            this.btn_editar_eleccion.Enabled = false;
            this.btn_editar_eleccion.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Pencil_tool_;
            this.btn_editar_eleccion.Location = new System.Drawing.Point(358, 644);
            this.btn_editar_eleccion.Name = "btn_editar_eleccion";
            this.btn_editar_eleccion.Size = new System.Drawing.Size(107, 23);
            this.btn_editar_eleccion.TabIndex = 87;
            this.btn_editar_eleccion.Text = "Editar Elección";
            this.btn_editar_eleccion.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_editar_eleccion.UseVisualStyleBackColor = true;
            this.btn_editar_eleccion.Click += new System.EventHandler(this.btn_editar_eleccion_Click);
            // 
            // btn_eliminar_elección
            // 
            this.btn_eliminar_elección.Enabled = false;
            this.btn_eliminar_elección.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Delete_;
            this.btn_eliminar_elección.Location = new System.Drawing.Point(727, 644);
            this.btn_eliminar_elección.Name = "btn_eliminar_elección";
            this.btn_eliminar_elección.Size = new System.Drawing.Size(113, 23);
            this.btn_eliminar_elección.TabIndex = 86;
            this.btn_eliminar_elección.Text = "Eliminar Eleccion";
            this.btn_eliminar_elección.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_eliminar_elección.UseVisualStyleBackColor = true;
            this.btn_eliminar_elección.Click += new System.EventHandler(this.btn_eliminar_elección_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(52, 561);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(151, 13);
            this.label2.TabIndex = 98;
            this.label2.Text = "Click en el nodo para ir al nivel";
            // 
            // uc_hs_eleccion_libre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_implementar);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_eliminar_nivel);
            this.Controls.Add(this.btn_nueva_eleccion);
            this.Controls.Add(this.btn_finalizar_hs);
            this.Controls.Add(this.btn_editar_eleccion);
            this.Controls.Add(this.btn_eliminar_elección);
            this.Controls.Add(this.lv_elecciones);
            this.Controls.Add(this.lbl_nombre);
            this.Controls.Add(this.tb_texto);
            this.Controls.Add(this.tb_nombre);
            this.Controls.Add(this.lbl_texto);
            this.Name = "uc_hs_eleccion_libre";
            this.Size = new System.Drawing.Size(1294, 707);
            this.Load += new System.EventHandler(this.uc_hs_eleccion_libre_Load);
            this.Leave += new System.EventHandler(this.uc_hs_eleccion_libre_Leave);
            this.Controls.SetChildIndex(this.lbl_texto, 0);
            this.Controls.SetChildIndex(this.tb_nombre, 0);
            this.Controls.SetChildIndex(this.tb_texto, 0);
            this.Controls.SetChildIndex(this.lbl_nombre, 0);
            this.Controls.SetChildIndex(this.lv_elecciones, 0);
            this.Controls.SetChildIndex(this.btn_eliminar_elección, 0);
            this.Controls.SetChildIndex(this.btn_editar_eleccion, 0);
            this.Controls.SetChildIndex(this.btn_finalizar_hs, 0);
            this.Controls.SetChildIndex(this.btn_nueva_eleccion, 0);
            this.Controls.SetChildIndex(this.btn_eliminar_nivel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.btn_implementar, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_imagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lv_elecciones;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label lbl_nombre;
        private System.Windows.Forms.TextBox tb_texto;
        private System.Windows.Forms.TextBox tb_nombre;
        private System.Windows.Forms.Label lbl_texto;
        private System.Windows.Forms.Button btn_nueva_eleccion;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button btn_eliminar_nivel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pb_color;
        private System.Windows.Forms.PictureBox pb_imagen;
        private System.Windows.Forms.RadioButton rb_color;
        private System.Windows.Forms.RadioButton rb_fondo;
        private System.Windows.Forms.TextBox tb_fondo;
        private System.Windows.Forms.Button btn_buscar_imagen;
        private System.Windows.Forms.Button btn_selecciona_color;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_implementar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_finalizar_hs;
        private System.Windows.Forms.Button btn_editar_eleccion;
        private System.Windows.Forms.Button btn_eliminar_elección;
    }
}
