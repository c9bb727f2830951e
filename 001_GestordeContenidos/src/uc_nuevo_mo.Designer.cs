namespace Gestor_de_Contenidos
{
    partial class uc_nuevo_mo
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null; 
        
        private System.Windows.Forms.Label lbl_nombre;
        private System.Windows.Forms.Label lbl_texto;
        private System.Windows.Forms.TextBox tb_nombre;
        private System.Windows.Forms.TextBox tb_texto;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ListView lv_items;
        private System.Windows.Forms.Button btn_nuevo_item;
        private System.Windows.Forms.Button btn_cancelar;
        private System.Windows.Forms.Button btn_guardar;
        private System.Windows.Forms.Button btn_arriba;
        private System.Windows.Forms.Button btn_abajo;
        private System.Windows.Forms.Button btn_eliminar_item;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ColumnHeader clm_nombre;
        private System.Windows.Forms.ColumnHeader clm_orden;
        private System.Windows.Forms.Button btn_editar_item;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pb_color;
        private System.Windows.Forms.PictureBox pb_imagen;
        private System.Windows.Forms.RadioButton rb_color;
        private System.Windows.Forms.RadioButton rb_fondo;
        private System.Windows.Forms.TextBox tb_fondo;
        private System.Windows.Forms.Button btn_buscar_imagen;
        private System.Windows.Forms.Button btn_selecciona_color;
    
        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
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
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_nombre = new System.Windows.Forms.Label();
            this.lbl_texto = new System.Windows.Forms.Label();
            this.tb_nombre = new System.Windows.Forms.TextBox();
            this.tb_texto = new System.Windows.Forms.TextBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.lv_items = new System.Windows.Forms.ListView();
            this.clm_nombre = new System.Windows.Forms.ColumnHeader();
            this.clm_orden = new System.Windows.Forms.ColumnHeader();
            this.btn_cancelar = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pb_color = new System.Windows.Forms.PictureBox();
            this.pb_imagen = new System.Windows.Forms.PictureBox();
            this.rb_color = new System.Windows.Forms.RadioButton();
            this.rb_fondo = new System.Windows.Forms.RadioButton();
            this.tb_fondo = new System.Windows.Forms.TextBox();
            this.btn_buscar_imagen = new System.Windows.Forms.Button();
            this.btn_selecciona_color = new System.Windows.Forms.Button();
            this.btn_editar_item = new System.Windows.Forms.Button();
            this.btn_eliminar_item = new System.Windows.Forms.Button();
            this.btn_abajo = new System.Windows.Forms.Button();
            this.btn_arriba = new System.Windows.Forms.Button();
            this.btn_guardar = new System.Windows.Forms.Button();
            this.btn_nuevo_item = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_imagen)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_nombre
            // 
            this.lbl_nombre.AutoSize = true;
            this.lbl_nombre.Location = new System.Drawing.Point(61, 56);
            this.lbl_nombre.Name = "lbl_nombre";
            this.lbl_nombre.Size = new System.Drawing.Size(95, 13);
            this.lbl_nombre.TabIndex = 0;
            this.lbl_nombre.Text = "Nombre Minijuego:";
            // 
            // lbl_texto
            // 
            this.lbl_texto.AutoSize = true;
            this.lbl_texto.Location = new System.Drawing.Point(61, 109);
            this.lbl_texto.Name = "lbl_texto";
            this.lbl_texto.Size = new System.Drawing.Size(91, 13);
            this.lbl_texto.TabIndex = 1;
            this.lbl_texto.Text = "Texto descriptivo:";
            // 
            // tb_nombre
            // 
            this.tb_nombre.Location = new System.Drawing.Point(223, 56);
            this.tb_nombre.Name = "tb_nombre";
            this.tb_nombre.Size = new System.Drawing.Size(226, 20);
            this.tb_nombre.TabIndex = 1;
            this.tb_nombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_nombre_KeyPress);
            // 
            // tb_texto
            // 
            this.tb_texto.Location = new System.Drawing.Point(223, 109);
            this.tb_texto.Multiline = true;
            this.tb_texto.Name = "tb_texto";
            this.tb_texto.Size = new System.Drawing.Size(226, 72);
            this.tb_texto.TabIndex = 2;
            // 
            // lv_items
            // 
            this.lv_items.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clm_nombre,
            this.clm_orden});
            this.lv_items.FullRowSelect = true;
            this.lv_items.GridLines = true;
            this.lv_items.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_items.Location = new System.Drawing.Point(64, 362);
            this.lv_items.MultiSelect = false;
            this.lv_items.Name = "lv_items";
            this.lv_items.Size = new System.Drawing.Size(473, 239);
            this.lv_items.TabIndex = 9;
            this.lv_items.UseCompatibleStateImageBehavior = false;
            this.lv_items.View = System.Windows.Forms.View.Details;
            this.lv_items.SelectedIndexChanged += new System.EventHandler(this.lv_items_SelectedIndexChanged);
            // 
            // clm_nombre
            // 
            this.clm_nombre.Text = "Nombre Item";
            this.clm_nombre.Width = 230;
            // 
            // clm_orden
            // 
            this.clm_orden.Text = "Orden";
            this.clm_orden.Width = 223;
            // 
            // btn_cancelar
            // 
            this.btn_cancelar.Location = new System.Drawing.Point(64, 675);
            this.btn_cancelar.Name = "btn_cancelar";
            this.btn_cancelar.Size = new System.Drawing.Size(107, 23);
            this.btn_cancelar.TabIndex = 11;
            this.btn_cancelar.Text = "Cancelar";
            this.btn_cancelar.UseVisualStyleBackColor = true;
            this.btn_cancelar.Click += new System.EventHandler(this.btn_cancelar_Click);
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
            this.groupBox1.Location = new System.Drawing.Point(64, 187);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(551, 130);
            this.groupBox1.TabIndex = 95;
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
            this.tb_fondo.Location = new System.Drawing.Point(159, 45);
            this.tb_fondo.Name = "tb_fondo";
            this.tb_fondo.Size = new System.Drawing.Size(235, 20);
            this.tb_fondo.TabIndex = 17;
            this.tb_fondo.TextChanged += new System.EventHandler(this.tb_fondo_TextChanged);
            // 
            // btn_buscar_imagen
            // 
            this.btn_buscar_imagen.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Search_;
            this.btn_buscar_imagen.Location = new System.Drawing.Point(113, 45);
            this.btn_buscar_imagen.Name = "btn_buscar_imagen";
            this.btn_buscar_imagen.Size = new System.Drawing.Size(31, 23);
            this.btn_buscar_imagen.TabIndex = 3;
            this.btn_buscar_imagen.UseVisualStyleBackColor = true;
            this.btn_buscar_imagen.Click += new System.EventHandler(this.btn_buscar_imagen_Click_1);
            // 
            // btn_selecciona_color
            // 
            this.btn_selecciona_color.Enabled = false;
            this.btn_selecciona_color.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Select_color_;
            this.btn_selecciona_color.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_selecciona_color.Location = new System.Drawing.Point(113, 89);
            this.btn_selecciona_color.Name = "btn_selecciona_color";
            this.btn_selecciona_color.Size = new System.Drawing.Size(120, 23);
            this.btn_selecciona_color.TabIndex = 19;
            this.btn_selecciona_color.Text = "Selecciona Color";
            this.btn_selecciona_color.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_selecciona_color.UseVisualStyleBackColor = true;
            this.btn_selecciona_color.Click += new System.EventHandler(this.btn_selecciona_color_Click_1);
            // 
            // btn_editar_item
            // 
            this.btn_editar_item.Enabled = false;
            this.btn_editar_item.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Pencil_tool_;
            this.btn_editar_item.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_editar_item.Location = new System.Drawing.Point(64, 607);
            this.btn_editar_item.Name = "btn_editar_item";
            this.btn_editar_item.Size = new System.Drawing.Size(92, 23);
            this.btn_editar_item.TabIndex = 17;
            this.btn_editar_item.Text = "Editar Item";
            this.btn_editar_item.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_editar_item.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_editar_item.UseVisualStyleBackColor = true;
            this.btn_editar_item.Click += new System.EventHandler(this.btn_editar_item_Click);
            // 
            // btn_eliminar_item
            // 
            this.btn_eliminar_item.Enabled = false;
            this.btn_eliminar_item.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Delete_;
            this.btn_eliminar_item.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_eliminar_item.Location = new System.Drawing.Point(435, 607);
            this.btn_eliminar_item.Name = "btn_eliminar_item";
            this.btn_eliminar_item.Size = new System.Drawing.Size(102, 23);
            this.btn_eliminar_item.TabIndex = 15;
            this.btn_eliminar_item.Text = "Eliminar Item";
            this.btn_eliminar_item.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_eliminar_item.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_eliminar_item.UseVisualStyleBackColor = true;
            this.btn_eliminar_item.Click += new System.EventHandler(this.btn_eliminar_item_Click);
            // 
            // btn_abajo
            // 
            this.btn_abajo.Enabled = false;
            this.btn_abajo.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Fill_down_;
            this.btn_abajo.Location = new System.Drawing.Point(566, 501);
            this.btn_abajo.Name = "btn_abajo";
            this.btn_abajo.Size = new System.Drawing.Size(30, 23);
            this.btn_abajo.TabIndex = 14;
            this.btn_abajo.UseVisualStyleBackColor = true;
            this.btn_abajo.Click += new System.EventHandler(this.btn_abajo_Click);
            // 
            // btn_arriba
            // 
            this.btn_arriba.Enabled = false;
            this.btn_arriba.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Fill_up_;
            this.btn_arriba.Location = new System.Drawing.Point(566, 450);
            this.btn_arriba.Name = "btn_arriba";
            this.btn_arriba.Size = new System.Drawing.Size(30, 23);
            this.btn_arriba.TabIndex = 13;
            this.btn_arriba.UseVisualStyleBackColor = true;
            this.btn_arriba.Click += new System.EventHandler(this.btn_arriba_Click);
            // 
            // btn_guardar
            // 
            this.btn_guardar.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Save_;
            this.btn_guardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_guardar.Location = new System.Drawing.Point(731, 675);
            this.btn_guardar.Name = "btn_guardar";
            this.btn_guardar.Size = new System.Drawing.Size(107, 23);
            this.btn_guardar.TabIndex = 6;
            this.btn_guardar.Text = "Guardar";
            this.btn_guardar.UseVisualStyleBackColor = true;
            this.btn_guardar.Click += new System.EventHandler(this.btn_guardar_Click);
            // 
            // btn_nuevo_item
            // 
            this.btn_nuevo_item.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Plus_;
            this.btn_nuevo_item.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_nuevo_item.Location = new System.Drawing.Point(64, 333);
            this.btn_nuevo_item.Name = "btn_nuevo_item";
            this.btn_nuevo_item.Size = new System.Drawing.Size(92, 23);
            this.btn_nuevo_item.TabIndex = 4;
            this.btn_nuevo_item.Text = "Nuevo Item";
            this.btn_nuevo_item.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_nuevo_item.UseVisualStyleBackColor = true;
            this.btn_nuevo_item.Click += new System.EventHandler(this.btn_nuevo_item_Click);
            // 
            // uc_nuevo_mo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_editar_item);
            this.Controls.Add(this.lbl_nombre);
            this.Controls.Add(this.btn_eliminar_item);
            this.Controls.Add(this.btn_abajo);
            this.Controls.Add(this.btn_arriba);
            this.Controls.Add(this.btn_guardar);
            this.Controls.Add(this.btn_cancelar);
            this.Controls.Add(this.btn_nuevo_item);
            this.Controls.Add(this.lv_items);
            this.Controls.Add(this.tb_texto);
            this.Controls.Add(this.tb_nombre);
            this.Controls.Add(this.lbl_texto);
            this.Name = "uc_nuevo_mo";
            this.Size = new System.Drawing.Size(890, 711);
            this.Load += new System.EventHandler(this.uc_nuevo_mo_Load);
            this.Controls.SetChildIndex(this.lbl_texto, 0);
            this.Controls.SetChildIndex(this.tb_nombre, 0);
            this.Controls.SetChildIndex(this.tb_texto, 0);
            this.Controls.SetChildIndex(this.lv_items, 0);
            this.Controls.SetChildIndex(this.btn_nuevo_item, 0);
            this.Controls.SetChildIndex(this.btn_cancelar, 0);
            this.Controls.SetChildIndex(this.btn_guardar, 0);
            this.Controls.SetChildIndex(this.btn_arriba, 0);
            this.Controls.SetChildIndex(this.btn_abajo, 0);
            this.Controls.SetChildIndex(this.btn_eliminar_item, 0);
            this.Controls.SetChildIndex(this.lbl_nombre, 0);
            this.Controls.SetChildIndex(this.btn_editar_item, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_imagen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
