using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    partial class uc_hs_colaboracion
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_siguiente_nivel = new System.Windows.Forms.Button();
            this.btn_editar_item = new System.Windows.Forms.Button();
            this.lbl_nombre = new System.Windows.Forms.Label();
            this.btn_eliminar_item = new System.Windows.Forms.Button();
            this.btn_abajo = new System.Windows.Forms.Button();
            this.btn_arriba = new System.Windows.Forms.Button();
            this.lv_items = new System.Windows.Forms.ListView();
            this.clm_nombre = new System.Windows.Forms.ColumnHeader();
            this.clm_orden = new System.Windows.Forms.ColumnHeader();
            this.tb_texto = new System.Windows.Forms.TextBox();
            this.tb_nombre = new System.Windows.Forms.TextBox();
            this.lbl_texto = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btn_finalizar_hs = new System.Windows.Forms.Button();
            this.btn_eliminar_nivel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pb_color = new System.Windows.Forms.PictureBox();
            this.pb_imagen = new System.Windows.Forms.PictureBox();
            this.rb_color = new System.Windows.Forms.RadioButton();
            this.rb_fondo = new System.Windows.Forms.RadioButton();
            this.tb_fondo = new System.Windows.Forms.TextBox();
            this.btn_buscar_imagen = new System.Windows.Forms.Button();
            this.btn_selecciona_color = new System.Windows.Forms.Button();
            this.btn_nuevo_item = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_imagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_siguiente_nivel
            // 
            this.btn_siguiente_nivel.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Plus_;
            this.btn_siguiente_nivel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_siguiente_nivel.Location = new System.Drawing.Point(926, 662);
            this.btn_siguiente_nivel.Name = "btn_siguiente_nivel";
            this.btn_siguiente_nivel.Size = new System.Drawing.Size(134, 23);
            this.btn_siguiente_nivel.TabIndex = 6;
            this.btn_siguiente_nivel.Text = "Añadir Siguiente Nivel";
            this.btn_siguiente_nivel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_siguiente_nivel.UseVisualStyleBackColor = true;
            this.btn_siguiente_nivel.Click += new System.EventHandler(this.btn_siguiente_nivel_Click);
            // 
            // btn_editar_item
            // 
            this.btn_editar_item.Enabled = false;
            this.btn_editar_item.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Pencil_tool_;
            this.btn_editar_item.Location = new System.Drawing.Point(307, 662);
            this.btn_editar_item.Name = "btn_editar_item";
            this.btn_editar_item.Size = new System.Drawing.Size(82, 23);
            this.btn_editar_item.TabIndex = 93;
            this.btn_editar_item.Text = "Editar Item";
            this.btn_editar_item.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_editar_item.UseVisualStyleBackColor = true;
            this.btn_editar_item.Click += new System.EventHandler(this.btn_editar_item_Click);
            // 
            // lbl_nombre
            // 
            this.lbl_nombre.AutoSize = true;
            this.lbl_nombre.Location = new System.Drawing.Point(304, 66);
            this.lbl_nombre.Name = "lbl_nombre";
            this.lbl_nombre.Size = new System.Drawing.Size(74, 13);
            this.lbl_nombre.TabIndex = 79;
            this.lbl_nombre.Text = "Nombre Nivel:";
            // 
            // btn_eliminar_item
            // 
            this.btn_eliminar_item.Enabled = false;
            this.btn_eliminar_item.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Delete_;
            this.btn_eliminar_item.Location = new System.Drawing.Point(684, 662);
            this.btn_eliminar_item.Name = "btn_eliminar_item";
            this.btn_eliminar_item.Size = new System.Drawing.Size(96, 23);
            this.btn_eliminar_item.TabIndex = 91;
            this.btn_eliminar_item.Text = "Eliminar Item";
            this.btn_eliminar_item.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_eliminar_item.UseVisualStyleBackColor = true;
            this.btn_eliminar_item.Click += new System.EventHandler(this.btn_eliminar_item_Click);
            // 
            // btn_abajo
            // 
            this.btn_abajo.Enabled = false;
            this.btn_abajo.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Fill_down_;
            this.btn_abajo.Location = new System.Drawing.Point(809, 571);
            this.btn_abajo.Name = "btn_abajo";
            this.btn_abajo.Size = new System.Drawing.Size(30, 23);
            this.btn_abajo.TabIndex = 90;
            this.btn_abajo.UseVisualStyleBackColor = true;
            this.btn_abajo.Click += new System.EventHandler(this.btn_abajo_Click);
            // 
            // btn_arriba
            // 
            this.btn_arriba.Enabled = false;
            this.btn_arriba.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Fill_up_;
            this.btn_arriba.Location = new System.Drawing.Point(809, 518);
            this.btn_arriba.Name = "btn_arriba";
            this.btn_arriba.Size = new System.Drawing.Size(30, 23);
            this.btn_arriba.TabIndex = 89;
            this.btn_arriba.UseVisualStyleBackColor = true;
            this.btn_arriba.Click += new System.EventHandler(this.btn_arriba_Click);
            // 
            // lv_items
            // 
            this.lv_items.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clm_nombre,
            this.clm_orden});
            this.lv_items.FullRowSelect = true;
            this.lv_items.GridLines = true;
            this.lv_items.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_items.Location = new System.Drawing.Point(307, 417);
            this.lv_items.MultiSelect = false;
            this.lv_items.Name = "lv_items";
            this.lv_items.Size = new System.Drawing.Size(473, 239);
            this.lv_items.TabIndex = 87;
            this.lv_items.UseCompatibleStateImageBehavior = false;
            this.lv_items.View = System.Windows.Forms.View.Details;
            this.lv_items.SelectedIndexChanged += new System.EventHandler(this.lv_items_SelectedIndexChanged);
            this.lv_items.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_items_MouseDoubleClick);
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
            // tb_texto
            // 
            this.tb_texto.Location = new System.Drawing.Point(466, 119);
            this.tb_texto.Multiline = true;
            this.tb_texto.Name = "tb_texto";
            this.tb_texto.Size = new System.Drawing.Size(226, 72);
            this.tb_texto.TabIndex = 2;
            this.tb_texto.TextChanged += new System.EventHandler(this.tb_texto_TextChanged);
            // 
            // tb_nombre
            // 
            this.tb_nombre.Location = new System.Drawing.Point(466, 66);
            this.tb_nombre.Name = "tb_nombre";
            this.tb_nombre.Size = new System.Drawing.Size(226, 20);
            this.tb_nombre.TabIndex = 1;
            this.tb_nombre.TextChanged += new System.EventHandler(this.tb_nombre_TextChanged);
            this.tb_nombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_nombre_KeyPress);
            // 
            // lbl_texto
            // 
            this.lbl_texto.AutoSize = true;
            this.lbl_texto.Location = new System.Drawing.Point(304, 119);
            this.lbl_texto.Name = "lbl_texto";
            this.lbl_texto.Size = new System.Drawing.Size(91, 13);
            this.lbl_texto.TabIndex = 80;
            this.lbl_texto.Text = "Texto descriptivo:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btn_finalizar_hs
            // 
            this.btn_finalizar_hs.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Save_all_;
            this.btn_finalizar_hs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_finalizar_hs.Location = new System.Drawing.Point(1054, 66);
            this.btn_finalizar_hs.Name = "btn_finalizar_hs";
            this.btn_finalizar_hs.Size = new System.Drawing.Size(149, 23);
            this.btn_finalizar_hs.TabIndex = 97;
            this.btn_finalizar_hs.Text = "Finalizar Historia Social";
            this.btn_finalizar_hs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_finalizar_hs.UseVisualStyleBackColor = true;
            this.btn_finalizar_hs.Click += new System.EventHandler(this.btn_finalizar_hs_Click);
            // 
            // btn_eliminar_nivel
            // 
            this.btn_eliminar_nivel.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Refuse_;
            this.btn_eliminar_nivel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_eliminar_nivel.Location = new System.Drawing.Point(3, 661);
            this.btn_eliminar_nivel.Name = "btn_eliminar_nivel";
            this.btn_eliminar_nivel.Size = new System.Drawing.Size(97, 23);
            this.btn_eliminar_nivel.TabIndex = 98;
            this.btn_eliminar_nivel.Text = "Eliminar Nivel";
            this.btn_eliminar_nivel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_eliminar_nivel.UseVisualStyleBackColor = true;
            this.btn_eliminar_nivel.Click += new System.EventHandler(this.btn_eliminar_nivel_Click);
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
            this.groupBox1.Location = new System.Drawing.Point(307, 222);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(551, 130);
            this.groupBox1.TabIndex = 99;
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
            this.tb_fondo.TextChanged += new System.EventHandler(this.tb_fondo_TextChanged_1);
            // 
            // btn_buscar_imagen
            // 
            this.btn_buscar_imagen.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Search_;
            this.btn_buscar_imagen.Location = new System.Drawing.Point(115, 45);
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
            this.btn_selecciona_color.Location = new System.Drawing.Point(115, 89);
            this.btn_selecciona_color.Name = "btn_selecciona_color";
            this.btn_selecciona_color.Size = new System.Drawing.Size(120, 23);
            this.btn_selecciona_color.TabIndex = 19;
            this.btn_selecciona_color.Text = "Selecciona Color";
            this.btn_selecciona_color.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_selecciona_color.UseVisualStyleBackColor = true;
            this.btn_selecciona_color.Click += new System.EventHandler(this.btn_selecciona_color_Click_1);
            // 
            // btn_nuevo_item
            // 
            this.btn_nuevo_item.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Plus_;
            this.btn_nuevo_item.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_nuevo_item.Location = new System.Drawing.Point(307, 388);
            this.btn_nuevo_item.Name = "btn_nuevo_item";
            this.btn_nuevo_item.Size = new System.Drawing.Size(90, 23);
            this.btn_nuevo_item.TabIndex = 25;
            this.btn_nuevo_item.Text = "Nuevo Item";
            this.btn_nuevo_item.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_nuevo_item.UseVisualStyleBackColor = true;
            this.btn_nuevo_item.Click += new System.EventHandler(this.btn_nuevo_item_Click_1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Yellow;
            this.pictureBox1.Location = new System.Drawing.Point(51, 592);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 13);
            this.pictureBox1.TabIndex = 101;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(84, 592);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 100;
            this.label1.Text = "Nivel Incompleto";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(48, 560);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(151, 13);
            this.label2.TabIndex = 102;
            this.label2.Text = "Click en el nodo para ir al nivel";
            // 
            // uc_hs_colaboracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_nuevo_item);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_eliminar_nivel);
            this.Controls.Add(this.btn_finalizar_hs);
            this.Controls.Add(this.btn_siguiente_nivel);
            this.Controls.Add(this.btn_editar_item);
            this.Controls.Add(this.lbl_nombre);
            this.Controls.Add(this.btn_eliminar_item);
            this.Controls.Add(this.btn_abajo);
            this.Controls.Add(this.btn_arriba);
            this.Controls.Add(this.lv_items);
            this.Controls.Add(this.tb_texto);
            this.Controls.Add(this.tb_nombre);
            this.Controls.Add(this.lbl_texto);
            this.Name = "uc_hs_colaboracion";
            this.Size = new System.Drawing.Size(1289, 733);
            this.Load += new System.EventHandler(this.uc_hs_colaboracion_Load);
            this.Leave += new System.EventHandler(this.uc_hs_colaboracion_Leave);
            this.Controls.SetChildIndex(this.lbl_texto, 0);
            this.Controls.SetChildIndex(this.tb_nombre, 0);
            this.Controls.SetChildIndex(this.tb_texto, 0);
            this.Controls.SetChildIndex(this.lv_items, 0);
            this.Controls.SetChildIndex(this.btn_arriba, 0);
            this.Controls.SetChildIndex(this.btn_abajo, 0);
            this.Controls.SetChildIndex(this.btn_eliminar_item, 0);
            this.Controls.SetChildIndex(this.lbl_nombre, 0);
            this.Controls.SetChildIndex(this.btn_editar_item, 0);
            this.Controls.SetChildIndex(this.btn_siguiente_nivel, 0);
            this.Controls.SetChildIndex(this.btn_finalizar_hs, 0);
            this.Controls.SetChildIndex(this.btn_eliminar_nivel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btn_nuevo_item, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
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

        private System.Windows.Forms.Button btn_siguiente_nivel;
        private System.Windows.Forms.Button btn_editar_item;
        private System.Windows.Forms.Label lbl_nombre;
        private System.Windows.Forms.Button btn_eliminar_item;
        private System.Windows.Forms.Button btn_abajo;
        private System.Windows.Forms.Button btn_arriba;
        private System.Windows.Forms.ListView lv_items;
        private System.Windows.Forms.ColumnHeader clm_nombre;
        private System.Windows.Forms.ColumnHeader clm_orden;
        private System.Windows.Forms.TextBox tb_texto;
        private System.Windows.Forms.TextBox tb_nombre;
        private System.Windows.Forms.Label lbl_texto;
        private NivelColaboracion nivel;
        private string nombre_item_seleccionado;
        private ListViewColumnSorter lvwColumnSorter;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private TreeNode treeNode;
        private Button btn_finalizar_hs;
        private Button btn_eliminar_nivel;
        private GroupBox groupBox1;
        private PictureBox pb_color;
        private PictureBox pb_imagen;
        private RadioButton rb_color;
        private RadioButton rb_fondo;
        private TextBox tb_fondo;
        private Button btn_buscar_imagen;
        private Button btn_selecciona_color;
        private Button btn_nuevo_item;
        private PictureBox pictureBox1;
        private Label label1;
        private Label label2;
    }
}
