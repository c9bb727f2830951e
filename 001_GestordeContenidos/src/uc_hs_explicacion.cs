/*
 * Edits one explanation level of a social story: its name, its descriptive text, and a background
 * that is either an image path or an ARGB colour. The constructor copies the level into the
 * controls and moves the main form's shared story tree into this screen. Load subscribes to that
 * tree's node clicks and Leave unsubscribes, saves unless a deletion is under way, and colours the
 * node by completeness. guardarNivel writes the controls back into the level. When the level
 * reports itself complete, guardarNivel also renames its tree node and re-registers it in the main
 * form's node-to-level dictionary. The next-level button either appends a level after this one or
 * inserts one before the existing next level, then opens the editor that matches the new level's
 * type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    public class uc_hs_explicacion : uc_base
    {
        #region CONTROLES
        private Label lbl_nombre;
        private TextBox tb_texto;
        private TextBox tb_nombre;
        private Label lbl_texto;
        private Label label1;
        private Button btn_siguiente_nivel;
        private Button btn_finalizar_hs;
        private Button btn_eliminar_nivel;
        private GroupBox groupBox1;
        private PictureBox pb_color;
        private PictureBox pb_imagen;
        private RadioButton rb_color;
        /// <summary>
        /// Only this button has a CheckedChanged handler. Both radio buttons sit in groupBox1 and
        /// exclude each other, so rb_fondo_CheckedChanged covers switching in either direction.
        /// </summary>
        private RadioButton rb_fondo;
        /// <summary>
        /// Holds the background image path. It is created disabled and nothing here enables it, so
        /// its text comes only from cargarPantalla or the file dialog.
        /// </summary>
        private TextBox tb_fondo;
        private Button btn_buscar_imagen;
        private Button btn_selecciona_color;
        private ColorDialog colorDialog1;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Yellow swatch that, together with label2, explains the yellow node colour Leave gives to
        /// incomplete levels.
        /// </summary>
        private PictureBox pictureBox1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// Container that Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Método para liberar los recursos. No suprimir.
        /// </summary>
        /// <param name="disposing">true si está gestionado, de lo contrario es false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on the explicit Dispose path (disposing true); in both
            // cases the base class still disposes its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Este método se usa para crear los elementos de este formulario.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_nombre = new System.Windows.Forms.Label();
            this.tb_texto = new System.Windows.Forms.TextBox();
            this.tb_nombre = new System.Windows.Forms.TextBox();
            this.lbl_texto = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pb_color = new System.Windows.Forms.PictureBox();
            this.pb_imagen = new System.Windows.Forms.PictureBox();
            this.rb_color = new System.Windows.Forms.RadioButton();
            this.rb_fondo = new System.Windows.Forms.RadioButton();
            this.tb_fondo = new System.Windows.Forms.TextBox();
            this.btn_buscar_imagen = new System.Windows.Forms.Button();
            this.btn_selecciona_color = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btn_eliminar_nivel = new System.Windows.Forms.Button();
            this.btn_siguiente_nivel = new System.Windows.Forms.Button();
            this.btn_finalizar_hs = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_imagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_nombre
            // 
            this.lbl_nombre.AutoSize = true;
            this.lbl_nombre.Location = new System.Drawing.Point(316, 62);
            this.lbl_nombre.Name = "lbl_nombre";
            this.lbl_nombre.Size = new System.Drawing.Size(74, 13);
            this.lbl_nombre.TabIndex = 26;
            this.lbl_nombre.Text = "Nombre Nivel:";
            // 
            // tb_texto
            // 
            this.tb_texto.Location = new System.Drawing.Point(478, 115);
            this.tb_texto.Multiline = true;
            this.tb_texto.Name = "tb_texto";
            this.tb_texto.Size = new System.Drawing.Size(226, 72);
            this.tb_texto.TabIndex = 2;
            this.tb_texto.TextChanged += new System.EventHandler(this.tb_texto_TextChanged);
            // 
            // tb_nombre
            // 
            this.tb_nombre.Location = new System.Drawing.Point(478, 62);
            this.tb_nombre.Name = "tb_nombre";
            this.tb_nombre.Size = new System.Drawing.Size(226, 20);
            this.tb_nombre.TabIndex = 1;
            this.tb_nombre.TextChanged += new System.EventHandler(this.tb_nombre_TextChanged);
            this.tb_nombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_nombre_KeyPress);
            // 
            // lbl_texto
            // 
            this.lbl_texto.AutoSize = true;
            this.lbl_texto.Location = new System.Drawing.Point(316, 115);
            this.lbl_texto.Name = "lbl_texto";
            this.lbl_texto.Size = new System.Drawing.Size(91, 13);
            this.lbl_texto.TabIndex = 27;
            this.lbl_texto.Text = "Texto descriptivo:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(316, 396);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(269, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "Se mostrará como descripción lo escrito en descripción.";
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
            this.groupBox1.Location = new System.Drawing.Point(319, 214);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(551, 130);
            this.groupBox1.TabIndex = 81;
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
            this.btn_buscar_imagen.Click += new System.EventHandler(this.btn_buscar_imagen_Click);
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
            this.btn_selecciona_color.Click += new System.EventHandler(this.btn_selecciona_color_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btn_eliminar_nivel
            // 
            this.btn_eliminar_nivel.AccessibleRole = System.Windows.Forms.AccessibleRole.IpAddress;
            this.btn_eliminar_nivel.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Refuse_;
            this.btn_eliminar_nivel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_eliminar_nivel.Location = new System.Drawing.Point(3, 661);
            this.btn_eliminar_nivel.Name = "btn_eliminar_nivel";
            this.btn_eliminar_nivel.Size = new System.Drawing.Size(102, 23);
            this.btn_eliminar_nivel.TabIndex = 80;
            this.btn_eliminar_nivel.Text = "Eliminar Nivel";
            this.btn_eliminar_nivel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_eliminar_nivel.UseVisualStyleBackColor = true;
            this.btn_eliminar_nivel.Click += new System.EventHandler(this.btn_eliminar_nivel_Click);
            // 
            // btn_siguiente_nivel
            // 
            this.btn_siguiente_nivel.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Plus_;
            this.btn_siguiente_nivel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_siguiente_nivel.Location = new System.Drawing.Point(1040, 564);
            this.btn_siguiente_nivel.Name = "btn_siguiente_nivel";
            this.btn_siguiente_nivel.Size = new System.Drawing.Size(136, 23);
            this.btn_siguiente_nivel.TabIndex = 78;
            this.btn_siguiente_nivel.Text = "Añadir Siguiente Nivel";
            this.btn_siguiente_nivel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_siguiente_nivel.UseVisualStyleBackColor = true;
            this.btn_siguiente_nivel.Click += new System.EventHandler(this.btn_siguiente_nivel_Click);
            // 
            // btn_finalizar_hs
            // 
            this.btn_finalizar_hs.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Save_all_;
            this.btn_finalizar_hs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_finalizar_hs.Location = new System.Drawing.Point(1027, 62);
            this.btn_finalizar_hs.Name = "btn_finalizar_hs";
            this.btn_finalizar_hs.Size = new System.Drawing.Size(149, 23);
            this.btn_finalizar_hs.TabIndex = 77;
            this.btn_finalizar_hs.Text = "Finalizar Historia Social";
            this.btn_finalizar_hs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_finalizar_hs.UseVisualStyleBackColor = true;
            this.btn_finalizar_hs.Click += new System.EventHandler(this.btn_finalizar_hs_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Yellow;
            this.pictureBox1.Location = new System.Drawing.Point(47, 594);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 13);
            this.pictureBox1.TabIndex = 85;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(80, 594);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 84;
            this.label2.Text = "Nivel Incompleto";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(44, 569);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(151, 13);
            this.label3.TabIndex = 87;
            this.label3.Text = "Click en el nodo para ir al nivel";
            // 
            // uc_hs_explicacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_eliminar_nivel);
            this.Controls.Add(this.btn_siguiente_nivel);
            this.Controls.Add(this.btn_finalizar_hs);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_nombre);
            this.Controls.Add(this.tb_texto);
            this.Controls.Add(this.tb_nombre);
            this.Controls.Add(this.lbl_texto);
            this.Name = "uc_hs_explicacion";
            this.Size = new System.Drawing.Size(1233, 699);
            this.Load += new System.EventHandler(this.uc_hs_explicacion_Load);
            this.Leave += new System.EventHandler(this.uc_hs_explicacion_Leave);
            this.Controls.SetChildIndex(this.lbl_texto, 0);
            this.Controls.SetChildIndex(this.tb_nombre, 0);
            this.Controls.SetChildIndex(this.tb_texto, 0);
            this.Controls.SetChildIndex(this.lbl_nombre, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btn_finalizar_hs, 0);
            this.Controls.SetChildIndex(this.btn_siguiente_nivel, 0);
            this.Controls.SetChildIndex(this.btn_eliminar_nivel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_imagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region ATRIBUTOS
        /// <summary>
        /// Level edited by this screen. The constructor skips loading the controls when it is null.
        /// </summary>
        private NivelExplicacion nivel;
        /// <summary>
        /// This level's node in the shared tree. It is also a key of Dic_historia, so every rename
        /// below removes and re-adds the entry.
        /// </summary>
        private TreeNode treeNode;
        #endregion

        #region PROPIEDADES
        #endregion

        #region CONSTRUCTORES
        public uc_hs_explicacion(NivelExplicacion nivel, TreeNode treeNode)
        {
            InitializeComponent();
            this.treeNode = treeNode;
            this.nivel = nivel;
            if (nivel != null) cargarPantalla();
            // Filling the text boxes in cargarPantalla fires their TextChanged handlers, which set
            // hayCambios. It is reset afterwards so a freshly opened level does not count as
            // modified.
            hayCambios = false;
            // Adding the main form's tree view here moves it under this control, because a Windows
            // Forms control has only one parent.
            this.Controls.Add(frm_principal.getInstance().Tv_histora);
        }
        #endregion

        #region METODOS
        /// <summary>
        /// Picks image mode or colour mode from tieneImagenFondo and sets the radio buttons,
        /// preview boxes and buttons to match.
        /// </summary>
        private void cargarPantalla()
        {
            this.tb_nombre.Text = nivel.Nombre;
            this.tb_texto.Text = nivel.Texto;
            if (nivel.tieneImagenFondo())
            {
                // Setting this text also fires tb_fondo_TextChanged_1, which shows the preview and
                // loads the thumbnail as well.
                tb_fondo.Text = nivel.Fondo;
                pb_imagen.Visible = true;
                pb_color.Visible = false;
                // The preview is a thumbnail the size of the box. For a missing or unreadable
                // path, whatever image was there before is kept.
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
                rb_fondo.Checked = true;
                rb_color.Checked = false;
                btn_buscar_imagen.Enabled = true;
            }
            else
            {
                pb_color.Visible = true;
                // ColorFondo holds a packed ARGB integer. It round-trips with the ToArgb call in
                // guardarNivel.
                pb_color.BackColor = Color.FromArgb(nivel.ColorFondo);
                // Unchecking rb_fondo fires rb_fondo_CheckedChanged, which hides the image preview
                // and disables the image search button. That is why this branch does not do so
                // itself.
                rb_fondo.Checked = false;
                rb_color.Checked = true;
                btn_selecciona_color.Enabled = true;
            }
        }
        /// <summary>
        /// Runs when the screen is shown: starts listening to tree clicks and highlights this
        /// level's node as the current one.
        /// </summary>
        private void uc_hs_explicacion_Load(object sender, EventArgs e)
        {
            frm_principal.getInstance().Tv_histora.NodeMouseClick += Tv_histora_NodeMouseClick;
            this.treeNode.BackColor = Color.CornflowerBlue;
        }
        private void Tv_histora_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Passes the clicked node, the unsaved-changes flag and the tree to the base class's
            // seleccionarNodoTreeView, which handles moving to that level.
            TreeNode tnSelected = e.Node;
            seleccionarNodoTreeView(tnSelected, hayCambios, (TreeView)sender);
        }
        /// <summary>
        /// Copies the controls into the level, then returns whether the level counts as complete.
        /// The fields are written even when it returns false, but the tree and dictionary are then
        /// left untouched.
        /// </summary>
        public override Boolean guardarNivel()
        {
            nivel.Nombre = tb_nombre.Text;
            nivel.Texto = tb_texto.Text;

            // Only one background is stored. Colour mode clears the image path, and image mode
            // sets the colour to 0.
            if (rb_color.Checked)
            {
                nivel.Fondo = "";
                nivel.ColorFondo = (int) pb_color.BackColor.ToArgb();
            }
            else
            {
                nivel.Fondo = tb_fondo.Text;
                nivel.ColorFondo = 0;
            }
            if (nivel.estaImplementado())
            {
                String tag = "";
                // Compares exact runtime types, and the last matching check sets the tag. For
                // example, a NivelExplicacion named "Inicio" gets the node text "Inicio (Exp)".
                if (nivel.GetType().Equals((new NivelExplicacion()).GetType())) tag = " (Exp)";
                if (nivel.GetType().Equals((new NivelClasificacion()).GetType())) tag = " (Clas)";
                if (nivel.GetType().Equals((new NivelOrdenacion()).GetType())) tag = " (Ord)";
                if (nivel.GetType().Equals((new NivelColaboracion()).GetType())) tag = " (Col)";
                if (nivel.GetType().Equals((new NivelEleccionLibre()).GetType())) tag = " (E.L.)";
                if (nivel.GetType().Equals((new NivelEleccionUnica()).GetType())) tag = " (E.U.)";

                // Dereferences NivelAnterior, so this path needs the level to have a previous
                // level. It also points that level's SiguienteNivel back at this object.
                nivel.NivelAnterior.SiguienteNivel = nivel;
                // Dictionary.Add throws on a key that is already present, so the entry is removed
                // before the node is renamed and re-added.
                frm_principal.getInstance().Dic_historia.Remove(treeNode);
                treeNode.Text = tb_nombre.Text + tag;
                frm_principal.getInstance().Dic_historia.Add(treeNode, nivel);
                this.hayCambios = false;
                return true;
            }
            else return false;
        }
        /// <summary>
        /// Runs when focus leaves the screen, for example when another level is opened.
        /// </summary>
        private void uc_hs_explicacion_Leave(object sender, EventArgs e)
        {
            // Unsubscribing stops this instance from handling tree clicks after another screen has
            // replaced it.
            frm_principal.getInstance().Tv_histora.NodeMouseClick -= Tv_histora_NodeMouseClick;
            // esEliminacion is true only while btn_eliminar_nivel_Click is running eliminarNivel,
            // so a level being deleted is not saved on the way out.
            if (!esEliminacion) guardarNivel();

            // White marks a complete level and yellow an incomplete one, matching the legend drawn
            // by pictureBox1 and label2.
            if (nivel.estaImplementado()) treeNode.BackColor = Color.White;
            else treeNode.BackColor = Color.Yellow;
        }
        
        /// <summary>
        /// Handles two cases: appending a level when there is no next level, or inserting one
        /// between this level and the next.
        /// </summary>
        private void btn_siguiente_nivel_Click(object sender, EventArgs e)
        {
            if (nivel.SiguienteNivel == null)
            {
                // The current level must save as complete before a level can be appended.
                // Otherwise the user is told to fill in all fields.
                if (guardarNivel())
                {
                    form_nuevo_nivel_hs dialogo = new form_nuevo_nivel_hs();

                    if (dialogo.ShowDialog() == DialogResult.OK)
                    {
                        Nivel nivel_nuevo = dialogo.getNivel();
                        // Links the two levels in both directions before registering them.
                        nivel_nuevo.NivelAnterior = nivel;
                        nivel.SiguienteNivel = nivel_nuevo;
                        frm_principal.getInstance().Dic_historia.Remove(treeNode);
                        frm_principal.getInstance().Dic_historia.Add(treeNode, nivel);

                        // Each type branch does the same steps. It creates a tagged node,
                        // registers it in Dic_historia with the new level, adds it as a child of
                        // this node, expands it, and opens the editor for that type.
                        if (nivel_nuevo.GetType().Equals((new NivelExplicacion()).GetType()))
                        {
                            TreeNode treeNodeCreado = new TreeNode(nivel_nuevo.Nombre + " (Exp)");
                            frm_principal.getInstance().Dic_historia.Add(treeNodeCreado, (NivelExplicacion)nivel_nuevo);
                            this.treeNode.Nodes.Add(treeNodeCreado);
                            this.treeNode.Expand();

                            frm_principal.getInstance().cambiarPantalla(new uc_hs_explicacion((NivelExplicacion)nivel_nuevo, treeNodeCreado));
                        }
                        else if (nivel_nuevo.GetType().Equals((new NivelEleccionUnica()).GetType()))
                        {
                            TreeNode treeNodeCreado = new TreeNode(nivel_nuevo.Nombre + " (E.U.)");
                            frm_principal.getInstance().Dic_historia.Add(treeNodeCreado, (NivelEleccionUnica)nivel_nuevo);
                            this.treeNode.Nodes.Add(treeNodeCreado);
                            this.treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_unica((NivelEleccionUnica)nivel_nuevo, treeNodeCreado));
                        }
                        else if (nivel_nuevo.GetType().Equals((new NivelOrdenacion()).GetType()))
                        {
                            TreeNode treeNodeCreado = new TreeNode(nivel_nuevo.Nombre + " (Ord)");
                            frm_principal.getInstance().Dic_historia.Add(treeNodeCreado, (NivelOrdenacion)nivel_nuevo);
                            this.treeNode.Nodes.Add(treeNodeCreado);
                            this.treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_ordenacion((NivelOrdenacion)nivel_nuevo, treeNodeCreado));
                        }
                        else if (nivel_nuevo.GetType().Equals((new NivelClasificacion()).GetType()))
                        {
                            TreeNode treeNodeCreado = new TreeNode(nivel_nuevo.Nombre + " (Clas)");
                            frm_principal.getInstance().Dic_historia.Add(treeNodeCreado, (NivelClasificacion)nivel_nuevo);
                            this.treeNode.Nodes.Add(treeNodeCreado);
                            this.treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_clasificacion((NivelClasificacion)nivel_nuevo, treeNodeCreado));
                        }
                        else if (nivel_nuevo.GetType().Equals((new NivelColaboracion()).GetType()))
                        {
                            TreeNode treeNodeCreado = new TreeNode(nivel_nuevo.Nombre + " (Col)");
                            frm_principal.getInstance().Dic_historia.Add(treeNodeCreado, (NivelColaboracion)nivel_nuevo);
                            this.treeNode.Nodes.Add(treeNodeCreado);
                            this.treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_colaboracion((NivelColaboracion)nivel_nuevo, treeNodeCreado));
                        }
                        else if (nivel_nuevo.GetType().Equals((new NivelEleccionLibre()).GetType()))
                        {
                            TreeNode treeNodeCreado = new TreeNode(nivel_nuevo.Nombre + " (E.L.)");
                            frm_principal.getInstance().Dic_historia.Add(treeNodeCreado, (NivelEleccionLibre)nivel_nuevo);
                            this.treeNode.Nodes.Add(treeNodeCreado);
                            this.treeNode.Expand();
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_libre((NivelEleccionLibre)nivel_nuevo, treeNodeCreado));
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Rellena todos los campos", "Incompleto", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                DialogResult result = MessageBox.Show("Ya existe un siguiente nivel. ¿Desea añadir un nivel entre el actual y el siguiente?", "Siguiente nivel ya existente" , MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (DialogResult.Yes == result)
                {
                    // In the tree, levels are nested one under another, so this node's first child
                    // is taken as the node of the existing next level.
                    TreeNode siguienteNodo = this.treeNode.FirstNode;
                    siguienteNodo.Expand();
                    siguienteNodo.ExpandAll();
                    form_nuevo_nivel_hs dialogo = new form_nuevo_nivel_hs();

                    if (dialogo.ShowDialog() == DialogResult.OK)
                    {
                        Nivel nivel_nuevo = dialogo.getNivel();

                        // An Elección Libre level cannot go between two levels. Every other type
                        // is spliced in.
                        if (!nivel_nuevo.GetType().Equals((new NivelEleccionLibre()).GetType()))
                        {
                            
                            // The order matters, because this.nivel.SiguienteNivel must be read
                            // before it is overwritten. For example, A→C becomes A→B→C: B.next=C,
                            // C.prev=B, A.next=B, B.prev=A.
                            nivel_nuevo.SiguienteNivel = this.nivel.SiguienteNivel;
                            this.nivel.SiguienteNivel.NivelAnterior = nivel_nuevo;
                            this.nivel.SiguienteNivel = nivel_nuevo;
                            nivel_nuevo.NivelAnterior = nivel;

                            frm_principal.getInstance().Dic_historia.Remove(treeNode);
                            frm_principal.getInstance().Dic_historia.Add(treeNode, nivel);
                            // Detaches the old next node so it can be re-parented under the new
                            // node. The chain in the tree then matches the relinked levels.
                            siguienteNodo.Remove();

                            if (nivel_nuevo.GetType().Equals((new NivelExplicacion()).GetType()))
                            {
                                TreeNode treeNodeCreado = new TreeNode(nivel_nuevo.Nombre + " (Exp)");
                                // The old next node, with its whole subtree, becomes the child of
                                // the inserted node.
                                treeNodeCreado.Nodes.Add(siguienteNodo);
                                treeNodeCreado.Expand();
                                frm_principal.getInstance().Dic_historia.Add(treeNodeCreado, (NivelExplicacion)nivel_nuevo);
                                this.treeNode.Nodes.Add(treeNodeCreado);
                                this.treeNode.Expand();

                                frm_principal.getInstance().cambiarPantalla(new uc_hs_explicacion((NivelExplicacion)nivel_nuevo, treeNodeCreado));
                            }
                            else if (nivel_nuevo.GetType().Equals((new NivelEleccionUnica()).GetType()))
                            {
                                TreeNode treeNodeCreado = new TreeNode(nivel_nuevo.Nombre + " (E.U.)");
                                treeNodeCreado.Nodes.Add(siguienteNodo);
                                treeNodeCreado.Expand();
                                frm_principal.getInstance().Dic_historia.Add(treeNodeCreado, (NivelEleccionUnica)nivel_nuevo);
                                this.treeNode.Nodes.Add(treeNodeCreado);
                                this.treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_unica((NivelEleccionUnica)nivel_nuevo, treeNodeCreado));
                            }
                            else if (nivel_nuevo.GetType().Equals((new NivelOrdenacion()).GetType()))
                            {
                                TreeNode treeNodeCreado = new TreeNode(nivel_nuevo.Nombre + " (Ord)");
                                treeNodeCreado.Nodes.Add(siguienteNodo);
                                treeNodeCreado.Expand();
                                frm_principal.getInstance().Dic_historia.Add(treeNodeCreado, (NivelOrdenacion)nivel_nuevo);
                                this.treeNode.Nodes.Add(treeNodeCreado);
                                this.treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_ordenacion((NivelOrdenacion)nivel_nuevo, treeNodeCreado));
                            }
                            else if (nivel_nuevo.GetType().Equals((new NivelClasificacion()).GetType()))
                            {
                                TreeNode treeNodeCreado = new TreeNode(nivel_nuevo.Nombre + " (Clas)");
                                treeNodeCreado.Nodes.Add(siguienteNodo);
                                treeNodeCreado.Expand();
                                frm_principal.getInstance().Dic_historia.Add(treeNodeCreado, (NivelClasificacion)nivel_nuevo);
                                this.treeNode.Nodes.Add(treeNodeCreado);
                                this.treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_clasificacion((NivelClasificacion)nivel_nuevo, treeNodeCreado));                          
                            }
                            else if (nivel_nuevo.GetType().Equals((new NivelColaboracion()).GetType()))
                            {
                                TreeNode treeNodeCreado = new TreeNode(nivel_nuevo.Nombre + " (Col)");
                                treeNodeCreado.Nodes.Add(siguienteNodo);
                                treeNodeCreado.Expand();
                                frm_principal.getInstance().Dic_historia.Add(treeNodeCreado, (NivelColaboracion)nivel_nuevo);
                                this.treeNode.Nodes.Add(treeNodeCreado);
                                this.treeNode.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_colaboracion((NivelColaboracion)nivel_nuevo, treeNodeCreado)); 
                            }
                        }
                        else
                        {
                            // Shown after the dialog returns an Elección Libre level. In that case
                            // nothing has been relinked or changed in the tree.
                            MessageBox.Show("No se puede insertar un nivel de Elección Libre entre dos niveles.", "Elección de nivel no válida", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        
                    }
                }
            }
            
        }

        private void btn_finalizar_hs_Click(object sender, EventArgs e)
        {
            // The base class finishes the whole story.
            finalizarHistoriaSocial();
        }

        /// <summary>
        /// Any change to the description marks the screen as modified.
        /// </summary>
        private void tb_texto_TextChanged(object sender, EventArgs e)
        {
            hayCambios = true;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            hayCambios = true;
        }

        /// <summary>
        /// Renames the tree node live as the user types. It always uses the " (Exp)" tag and leaves
        /// the node text unchanged while the name is empty.
        /// </summary>
        private void tb_nombre_TextChanged(object sender, EventArgs e)
        {
            this.hayCambios = true;
            if (!this.tb_nombre.Text.Equals(""))
            {
                String tag = " (Exp)";
                // The same remove/re-add as in guardarNivel, so that Dic_historia keeps this node
                // as a key.
                frm_principal.getInstance().Dic_historia.Remove(treeNode);
                treeNode.Text = tb_nombre.Text + tag;
                frm_principal.getInstance().Dic_historia.Add(treeNode, nivel);
            }
        }

        private void btn_eliminar_nivel_Click(object sender, EventArgs e)
        {
            // The flag is set only for the duration of eliminarNivel, so that Leave skips saving
            // the level being removed.
            this.esEliminacion = true;
            eliminarNivel();
            this.esEliminacion = false;
        }

        private void btn_selecciona_color_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the current colour unchanged.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pb_color.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// Keeps the preview in step with the path. An empty path hides it; any other path shows it
        /// and loads the thumbnail.
        /// </summary>
        private void tb_fondo_TextChanged_1(object sender, EventArgs e)
        {
            if (this.tb_fondo.Text.Equals("")) pb_imagen.Visible = false;
            else
            {
                pb_imagen.Visible = true;
                EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
            }
            hayCambios = true;
        }

        private void btn_buscar_imagen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Cancelling keeps the old path. On OK, setting the text fires
                // tb_fondo_TextChanged_1, which refreshes the preview.
                tb_fondo.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Image mode shows the image preview and enables only the search button. Colour mode shows
        /// the colour swatch and enables only the colour button.
        /// </summary>
        private void rb_fondo_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_fondo.Checked)
            {
                pb_imagen.Visible = true;
                btn_buscar_imagen.Enabled = true;
                pb_color.Visible = false;
                btn_selecciona_color.Enabled = false;

            }
            else
            {
                pb_imagen.Visible = false;
                btn_buscar_imagen.Enabled = false;
                pb_color.Visible = true;
                btn_selecciona_color.Enabled = true;
            }
        }
        /// <summary>
        /// Lets the base class reach the level being edited.
        /// </summary>
        public override Nivel getNivel()
        {
            return nivel;
        }
        /// <summary>
        /// Lets the base class reach this level's tree node.
        /// </summary>
        public override TreeNode getTreeNode()
        {
            return treeNode;
        }
        #endregion

        /// <summary>
        /// Filters typed characters in the level name. It lets through letters, digits, separators
        /// such as space, and control keys such as Backspace; it rejects anything else, such as '.'
        /// or '-'.
        /// </summary>
        private void tb_nombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLetter(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsSeparator(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsNumber(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        
    }
}
