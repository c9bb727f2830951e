/*
 * Edits the top level of a social story inside a tree-based editor. It shares two pieces of state
 * with frm_principal: the tree view Tv_histora and the dictionary Dic_historia, which maps each
 * tree node to its level. The constructors either create the root node and register it, or adopt
 * an existing root, then move the shared tree into this control. The "next level" handler asks a
 * dialog for a level and links it into the chain through NivelAnterior and SiguienteNivel. It then
 * adds a tree node for it and switches the main screen to that level's editor. Load and Leave
 * attach and detach the tree's click handler, and title edits keep the root node's text in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Base class uc_base supplies hayCambios, seleccionarNodoTreeView and finalizarHistoriaSocial,
    /// and declares the guardarNivel, getNivel and getTreeNode overrides used here.
    /// </summary>
    public class uc_nueva_hs : uc_base
    {
        //Atributos
        private NivelHistoriaSocial nivel;
        /// <summary>
        /// Tree node that stands for this level. It is the key under which nivel is stored in
        /// Dic_historia.
        /// </summary>
        private TreeNode tn_raiz;
        /// <summary>
        /// Assigned only when a new story is created; other paths go through frm_principal
        /// directly.
        /// </summary>
        private Dictionary<TreeNode, Nivel> diccionario;
        /// <summary>
        /// The main form's shared tree view, not a copy. Adding it to this control's Controls moves
        /// it out of whatever parent it had before.
        /// </summary>
        private TreeView tv;
        //Atributos de Dibujo
        private TextBox tb_titulo;
        private TextBox tb_descripcion;
        private Label lbl_titulo;
        private Label lbl_descripcion;
        private Button btn_siguiente_nivel;
        private GroupBox groupBox1;
        private Button btn_finalizar_hs;
        private PictureBox pictureBox1;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Variable necesaria para el diseñador.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //Constructores
        public uc_nueva_hs()
        {
            /*
             * Constructor que utiliza el formulario de Nueva Historia Social
             * */
            InitializeComponent();
            // A new empty level is created even when editing; in that case it is replaced below by
            // the level found in the dictionary.
            nivel = new NivelHistoriaSocial();
            tv = frm_principal.getInstance().Tv_histora;
            if (!frm_principal.getInstance().EsEdicionHistoria)
            {
                //Esto sólo se ejecuta cuando no es un EDICIÓN, y por tanto no hay niveles 
                tn_raiz = new TreeNode("Historia Social");
                // New story: the root is appended to the shared tree and registered with the new
                // level. A second new-story construction would add another root.
                tv.Nodes.Add(tn_raiz);
                diccionario = frm_principal.getInstance().Dic_historia;
                diccionario.Add(tn_raiz, (Nivel)nivel);
            }
            else 
            {
                /*Esto sólo se ejecuta cuando es una EDICIÓN, por tanto ya deben existir por lo menos l
                 * el nivel de máxima jerarquía y el nodo raiz */
                Nivel nivelcc = null;
                // Editing: the first root node of the shared tree is taken as this story's root.
                tn_raiz = tv.Nodes[0];
                /*buscar el primer nivel de máxima jerarquía */
                try
                {
                    // Keeps the last dictionary value whose exact runtime type is
                    // NivelHistoriaSocial. Subclasses would not match. Exceptions during the scan
                    // are swallowed by the empty catch.
                    foreach (Nivel n in frm_principal.getInstance().Dic_historia.Values)
                    {
                        if (n.GetType().Equals(new NivelHistoriaSocial().GetType()))
                            nivelcc = n;
                    }
                }
                catch (Exception) { }

                // If no matching level was found, nivel becomes null and the next line throws
                // NullReferenceException.
                nivel = (NivelHistoriaSocial)nivelcc;
                tb_descripcion.Text = nivel.Texto;
                tb_titulo.Text = nivel.Nombre;    
                // Setting the two text boxes above raises their TextChanged handlers, which set
                // hayCambios to true. Resetting it here keeps the loaded level from counting as
                // modified.
                hayCambios = false;
            }
            // Fixed position and size for the shared tree inside this control. Every screen that
            // hosts it sets the same values.
            tv.Location = new Point(30, 30);
            tv.Size = new Size(230, 614);
            this.Controls.Add(tv);
            // Clears any change flag raised while the constructor filled the controls.
            hayCambios = false;            
        }

        /// <summary>
        /// The dictionary is not touched here; the caller's node and level are used as given.
        /// </summary>
        public uc_nueva_hs(NivelHistoriaSocial nivel_hs, TreeNode treeNode)
        {
            /*
             * Constructor utilizado con menú contextual.
             * */
            InitializeComponent();
            nivel = nivel_hs;
            tv = frm_principal.getInstance().Tv_histora;
            tn_raiz = treeNode;
            tv.Location = new Point(30, 30);
            tv.Size = new Size(230, 614);
            this.Controls.Add(tv);
            // A null level leaves both boxes empty and hayCambios as the base class left it.
            if (nivel != null)
            {
                tb_descripcion.Text = nivel.Texto;
                tb_titulo.Text = nivel.Nombre;
                hayCambios = false;
            }
        }
                
        //Eventos

        /// <summary>
        /// Ir a la pantalla de Niveles de menor Jerarquía
        /// Comprobando si el nuevo nivel será opcional y
        /// no repetir títulos.
        /// </summary>
        private void btn_siguiente_nivel_Click(object sender, EventArgs e)
        {            
            // existeOtraHistoria may show its own error box. When it returns true, nothing else
            // happens and no further message appears.
            if ((tb_titulo.Text != null) && (!existeOtraHistoria(tb_titulo.Text)))
            {
                //titulo vacio
                if (!tb_descripcion.Text.Equals("") && !tb_titulo.Text.Equals(""))
                {                    
                    //guarda los cambios realizados
                    nivel.Texto = tb_descripcion.Text;
                    // The typed values are written into nivel before any dialog opens, so they
                    // stay in nivel even if the dialog is cancelled.
                    nivel.Nombre = tb_titulo.Text;
                    // Renames the tree's first root node, which is tn_raiz in both constructor
                    // paths that use the shared tree's roots.
                    tv.Nodes[0].Text = tb_titulo.Text;
                    form_nuevo_nivel_hs form = null;
                    Nivel nnivel;
                    TreeNode node_aux;
                    // With no following level, the chosen level becomes the second link in the
                    // chain. Otherwise the user is offered an insertion.
                    if (nivel.SiguienteNivel == null)
                    {
                        //como no existe siguiente nivel, se elige uno nuevo
                        form = new form_nuevo_nivel_hs();
                        // Cancelling the dialog leaves the chain and the tree unchanged.
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            // nnivel and nivel are linked in both directions. The root's
                            // dictionary entry is then removed and added again, because Add on an
                            // existing key throws ArgumentException.
                            nnivel = form.getNivel();
                            /*Se enlaza el nuevo nivel con el nivel de maxima jerarquía*/
                            nnivel.NivelAnterior = nivel;
                            nivel.SiguienteNivel = nnivel;
                            //Eliminar la referencia antigua:
                            frm_principal.getInstance().Dic_historia.Remove(tn_raiz);
                            //Nueva referencia:
                            frm_principal.getInstance().Dic_historia.Add(tn_raiz, (Nivel)nivel);

                            //dependiendo del tipo de nivel seleccionado, pasamos a Niveles de menor jerarquía
                            if (nnivel.GetType().Equals(new NivelExplicacion().GetType()))
                            {
                                //Creamos nodo de manera estandar
                                node_aux = new TreeNode(nnivel.Nombre + " (Exp)");
                                //añadimos el nodo y la clave (TreeNode) al diccionario
                                frm_principal.getInstance().Dic_historia.Add(node_aux, (NivelExplicacion)nnivel);
                                //asociamos el nuevo treenode a su nodo padre
                                tn_raiz.Nodes.Add(node_aux);
                                // The branches below compare exact runtime types. Each one adds a
                                // node with a type suffix, registers it, nests it under the root
                                // and opens the matching editor. A type outside these six leaves
                                // the level linked with no node and the screen unchanged.
                                tn_raiz.Expand();
                                //Cambiamos el formulario
                                frm_principal.getInstance().cambiarPantalla(
                                    new uc_hs_explicacion((NivelExplicacion)nnivel, node_aux));

                            }
                            else if (nnivel.GetType().Equals(new NivelEleccionUnica().GetType()))
                            {
                                node_aux = new TreeNode(nnivel.Nombre + " (E.U.)");
                                frm_principal.getInstance().Dic_historia.Add(node_aux, (NivelEleccionUnica)nnivel);
                                tn_raiz.Nodes.Add(node_aux);
                                tn_raiz.Expand();
                                frm_principal.getInstance().cambiarPantalla(
                                    new uc_hs_eleccion_unica((NivelEleccionUnica)nnivel, node_aux));
                            }
                            else if (nnivel.GetType().Equals(new NivelOrdenacion().GetType()))
                            {
                                node_aux = new TreeNode(nnivel.Nombre + " (Ord)");
                                frm_principal.getInstance().Dic_historia.Add(node_aux, (NivelOrdenacion)nnivel);
                                tn_raiz.Nodes.Add(node_aux);
                                tn_raiz.Expand();
                                frm_principal.getInstance().cambiarPantalla(
                                    new uc_hs_ordenacion((NivelOrdenacion)nnivel, node_aux));
                            }
                            else if (nnivel.GetType().Equals(new NivelClasificacion().GetType()))
                            {
                                node_aux = new TreeNode(nnivel.Nombre + " (Clas)");
                                frm_principal.getInstance().Dic_historia.Add(node_aux, (NivelClasificacion)nnivel);
                                tn_raiz.Nodes.Add(node_aux);
                                tn_raiz.Expand();
                                frm_principal.getInstance().cambiarPantalla(
                                    new uc_hs_clasificacion((NivelClasificacion)nnivel, node_aux));
                            }
                            else if (nnivel.GetType().Equals(new NivelColaboracion().GetType()))
                            {
                                node_aux = new TreeNode(nnivel.Nombre + " (Col)");
                                frm_principal.getInstance().Dic_historia.Add(node_aux, (NivelColaboracion)nnivel);
                                tn_raiz.Nodes.Add(node_aux);
                                tn_raiz.Expand();
                                frm_principal.getInstance().cambiarPantalla(
                                    new uc_hs_colaboracion((NivelColaboracion)nnivel, node_aux));
                            }
                            else if (nnivel.GetType().Equals(new NivelEleccionLibre().GetType()))
                            {
                                node_aux = new TreeNode(nnivel.Nombre + " (E.L.)");
                                frm_principal.getInstance().Dic_historia.Add(node_aux, (NivelEleccionLibre)nnivel);
                                tn_raiz.Nodes.Add(node_aux);
                                tn_raiz.Expand();
                                frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_libre(
                                   (NivelEleccionLibre)nnivel, node_aux));
                            }                            
                        }
                    }
                    else
                    {
                        //Como existe siguiente nivel, se elige si sustituimos los niveles
                        if (DialogResult.Yes == MessageBox.Show(
                            "Ya existe un siguiente nivel. ¿Desea añadir un nivel entre el actual y el siguiente?",
                            "Siguiente nivel ya existente", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            //Selecciona el primer nodo de nivel de menor jerarquía
                            TreeNode new_node = tn_raiz.FirstNode;
                            // These expansions happen before the dialog, so they remain even if it
                            // is cancelled.
                            new_node.Expand();
                            new_node.ExpandAll();
                            form =  new form_nuevo_nivel_hs();
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                nnivel = form.getNivel();
                                // A free-choice level is only ever allowed to be the first level
                                // after the root, never inserted before an existing one. It gets
                                // the error message below instead.
                                if (!nnivel.GetType().Equals(new NivelEleccionLibre().GetType()))
                                {
                                    /*Se enlaza el nuevo nivel con el nivel de máxima jerarquía*/
                                    nnivel.SiguienteNivel = nivel.SiguienteNivel;
                                    nivel.SiguienteNivel.NivelAnterior = nnivel;
                                    nivel.SiguienteNivel = nnivel;
                                    nnivel.NivelAnterior = nivel;

                                    //Eliminar la referencia antigua:
                                    frm_principal.getInstance().Dic_historia.Remove(tn_raiz);
                                    //Nueva referencia:
                                    frm_principal.getInstance().Dic_historia.Add(tn_raiz, (Nivel)nivel);

                                    // Detaches the old next level's subtree from the root so that
                                    // it can be re-added as a child of the new node. The tree thus
                                    // nests each level under the one before it.
                                    new_node.Remove();
                                    //dependiendo del tipo de nivel seleccionado, pasamos a un Nivel de menor jerarquía
                                    if (nnivel.GetType().Equals(new NivelExplicacion().GetType()))
                                    {
                                        //Creamos nodo de manera estandar
                                        node_aux = new TreeNode(nnivel.Nombre + " (Exp)");
                                        //el nodo que ya existia anteriormente es hijo de este nuevo
                                        node_aux.Nodes.Add(new_node);
                                        node_aux.Expand();
                                        //añadimos el nuevo nodo y la clave (TreeNode) al diccionario
                                        frm_principal.getInstance().Dic_historia.Add(node_aux, (NivelExplicacion)nnivel);
                                        //asociamos el nuevo treenode a su nodo padre
                                        tn_raiz.Nodes.Add(node_aux);
                                        tn_raiz.Expand();
                                        //Cambiamos el formulario
                                        frm_principal.getInstance().cambiarPantalla(new uc_hs_explicacion((NivelExplicacion)nnivel, node_aux));

                                    }
                                    else if (nnivel.GetType().Equals(new NivelEleccionUnica().GetType()))
                                    {
                                        node_aux = new TreeNode(nnivel.Nombre + " (E.U.)");
                                        node_aux.Nodes.Add(new_node);
                                        node_aux.Expand();
                                        frm_principal.getInstance().Dic_historia.Add(node_aux, (NivelEleccionUnica)nnivel);
                                        tn_raiz.Nodes.Add(node_aux);
                                        tn_raiz.Expand();
                                        frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_unica((NivelEleccionUnica)nnivel, node_aux));
                                    }
                                    else if (nnivel.GetType().Equals(new NivelOrdenacion().GetType()))
                                    {
                                        node_aux = new TreeNode(nnivel.Nombre + " (Ord)");
                                        node_aux.Nodes.Add(new_node);
                                        node_aux.Expand();
                                        frm_principal.getInstance().Dic_historia.Add(node_aux, (NivelOrdenacion)nnivel);
                                        tn_raiz.Nodes.Add(node_aux);
                                        tn_raiz.Expand();
                                        frm_principal.getInstance().cambiarPantalla(new uc_hs_ordenacion((NivelOrdenacion)nnivel, node_aux));
                                    }
                                    else if (nnivel.GetType().Equals(new NivelClasificacion().GetType()))
                                    {
                                        node_aux = new TreeNode(nnivel.Nombre + " (Clas)");
                                        node_aux.Nodes.Add(new_node);
                                        node_aux.Expand();
                                        frm_principal.getInstance().Dic_historia.Add(node_aux, (NivelClasificacion)nnivel);
                                        tn_raiz.Nodes.Add(node_aux);
                                        tn_raiz.Expand();
                                        frm_principal.getInstance().cambiarPantalla(new uc_hs_clasificacion((NivelClasificacion)nnivel, node_aux));
                                    }
                                    else if (nnivel.GetType().Equals(new NivelColaboracion().GetType()))
                                    {
                                        node_aux = new TreeNode(nnivel.Nombre + " (Col)");
                                        node_aux.Nodes.Add(new_node);
                                        node_aux.Expand();
                                        frm_principal.getInstance().Dic_historia.Add(node_aux, (NivelColaboracion)nnivel);
                                        tn_raiz.Nodes.Add(node_aux);
                                        tn_raiz.Expand();
                                        frm_principal.getInstance().cambiarPantalla(new uc_hs_colaboracion((NivelColaboracion)nnivel, node_aux));
                                    }
                                }
                                else
                                {
                                    // Nothing was changed before this message, so the chain and
                                    // the tree stay as they were.
                                    MessageBox.Show("No se puede insertar un nivel de Elección Libre entre dos niveles.",
                                        "Elección de nivel no válida", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Reached when the title or the description is an empty string.
                    MessageBox.Show("Rellena los dos campos", "Incompleto", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
   
        /// <summary>
        /// Se pinta el primer nivel de color azul
        /// y el treeview coge el evento cuando clicas
        /// en un nivel, para ir a este siguiendo 
        /// las normas
        /// </summary>
        private void uc_nueva_hs_Load(object sender, EventArgs e)
        {            
            //Eventos
            frm_principal.getInstance().Tv_histora.NodeMouseClick += new TreeNodeMouseClickEventHandler(Tv_histora_NodeMouseClick);            
            // The root is highlighted while this screen is shown; Leave turns it back to white.
            tn_raiz.BackColor = Color.CornflowerBlue;
        }

        /// <summary>
        /// Operaciones a realizar deprendiendo del nodo tileado
        /// </summary>
        private void Tv_histora_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Passes the clicked node, the current change flag and the sending tree to the base
            // class's navigation logic.
            TreeNode tileado = e.Node;
            seleccionarNodoTreeView(tileado, hayCambios, (TreeView)sender);
        }

        /// <summary>
        /// Guardar datos que especifican el nivel
        /// </summary>
        /// <returns></returns>
        public override bool guardarNivel()
        {
            // The boxes are copied into nivel before the check, so nivel keeps the typed values
            // even when false is returned.
            nivel.Nombre = tb_titulo.Text;
            nivel.Texto = tb_descripcion.Text;
            if (!nivel.estaImplementado())
                return false;
            else
            {
                // Remove and Add on the same node key leaves the mapping pointing at nivel. The
                // saved root text gets the suffix " HS".
                frm_principal.getInstance().Dic_historia.Remove(tn_raiz);
                tn_raiz.Text = tb_titulo.Text + " HS";
                frm_principal.getInstance().Dic_historia.Add(tn_raiz, nivel);
                hayCambios = false;
                return true;
            }

        }

        /// <summary>
        /// Comprueba que no haya ninguna Historia Social con el mismo titulo
        /// </summary>
        /// <param name="nombre_actual">Título de la actividad actual</param>
        /// <returns></returns>
        private bool existeOtraHistoria(String nombre_actual)
        {
            //impedimos el nombre auxiliar
            if (nombre_actual.Equals("auxiliar"))
            {
                // The name "auxiliar" is rejected by exact, case-sensitive match before any folder
                // is read. true here means the title is blocked.
                MessageBox.Show("Por motivos internos a la aplicación, no está permitido el nombre 'auxiliar'. Utilice otro nombre.",
                        "Nombre de Historia no válido", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            // Every subfolder of Path_base + "Historias" counts as an existing story. The call
            // throws if that folder does not exist.
            String[] dirs = Directory.GetDirectories(frm_principal.getInstance().Path_base + "Historias");
            String path;
            String[] dividir;
            String nombre;
            // When editing, keeping the pre-edit name (exact, case-sensitive) is allowed before
            // the folder scan runs.
            if (frm_principal.getInstance().EsEdicionHistoria)
            {
                //Si es una edición, se permite conservar el título de la actividad actual
                if (nombre_actual.Equals(frm_principal.getInstance().Nombre_histora_antes_edicion))
                    return false;
                foreach (string dir in dirs)
                {
                    path = dir;
                    // Splits on both separators so that the last segment is the folder name. For
                    // example ".../Historias/Mi Cuento" gives "Mi Cuento", which matches the title
                    // "mi cuento" because the comparison ignores case.
                    dividir = path.Split('\\', '/');
                    nombre = dividir[dividir.Length - 1];
                    if (nombre.Equals(nombre_actual, StringComparison.OrdinalIgnoreCase))
                    {
                        MessageBox.Show("Existe una historia con el mismo nombre. Por favor, cambie el nombre",
                            "Historia Existente", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                }
                return false;
            }
            else
            {
                // Same scan as the edit branch, without the allowance for the current name.
                foreach (string dir in dirs)
                {
                    path = dir;
                    dividir = path.Split('\\', '/');
                    nombre = dividir[dividir.Length - 1];
                    if (nombre.Equals(nombre_actual, StringComparison.OrdinalIgnoreCase))
                    {
                        MessageBox.Show("Existe una historia con el mismo nombre. Por favor, cambie el nombre",
                            "Historia Existente", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Cuando abandone este uc, se desconectará el evento del atributo
        /// estático del formulario principal.
        /// </summary>
        private void uc_nueva_hs_Leave(object sender, EventArgs e)
        {
            // Removing a new delegate works because delegates compare equal by target and method.
            // Without this, the handler would stay attached to the shared tree after the control
            // is left.
            frm_principal.getInstance().Tv_histora.NodeMouseClick -= new TreeNodeMouseClickEventHandler(Tv_histora_NodeMouseClick);
            tn_raiz.BackColor = Color.White;
        }

        private void tb_descripcion_TextChanged(object sender, EventArgs e)
        {
            // Any description edit marks the level as unsaved for the navigation check.
            hayCambios = true;
        }

        private void tb_titulo_TextChanged(object sender, EventArgs e)
        {
            hayCambios = true;
            // An empty title leaves the root's previous text in place. Each non-empty keystroke
            // renames the root with the " (H.S.)" suffix and re-registers it, because Add on an
            // existing key would throw.
            if (!tb_titulo.Text.Equals(""))
            {
                string s = " (H.S.)";
                frm_principal.getInstance().Dic_historia.Remove(tn_raiz);
                tn_raiz.Text = tb_titulo.Text + s;
                frm_principal.getInstance().Dic_historia.Add(tn_raiz, (Nivel)nivel);
            }
        }

        private void btn_finalizar_hs_Click(object sender, EventArgs e)
        {
            // Runs the same name check as the next-level button but not the empty-field check,
            // then hands over to the base class.
            if ((tb_titulo.Text != null) && (!existeOtraHistoria(tb_titulo.Text)))
            {
                finalizarHistoriaSocial();
            }
        }

        /// <summary>
        /// Obtener el nivel del actual parámetro
        /// </summary>
        public override Nivel getNivel()
        {
            // Returns the same instance that this control edits, not a copy.
            return nivel;
        }

        /// <summary>
        /// Método que retorna el nodo
        /// </summary>
        /// <returns></returns>
        public override TreeNode getTreeNode()
        {
            // This node is also the dictionary key for getNivel's level.
            return tn_raiz;
        }

        private void tb_titulo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters, control keys such as Backspace, separators such as space, and digits pass
            // through. Any other typed character, for example '/' or '.', sets Handled so it is
            // not inserted.
            if (char.IsLetter(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsSeparator(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsNumber(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this control, so only the base disposal runs.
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
            this.tb_titulo = new System.Windows.Forms.TextBox();
            this.tb_descripcion = new System.Windows.Forms.TextBox();
            this.lbl_titulo = new System.Windows.Forms.Label();
            this.lbl_descripcion = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_finalizar_hs = new System.Windows.Forms.Button();
            this.btn_siguiente_nivel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tb_titulo
            // 
            this.tb_titulo.Location = new System.Drawing.Point(424, 210);
            this.tb_titulo.Name = "tb_titulo";
            this.tb_titulo.Size = new System.Drawing.Size(254, 20);
            this.tb_titulo.TabIndex = 1;
            this.tb_titulo.TextChanged += new System.EventHandler(this.tb_titulo_TextChanged);
            this.tb_titulo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_titulo_KeyPress);
            // 
            // tb_descripcion
            // 
            this.tb_descripcion.Location = new System.Drawing.Point(424, 253);
            this.tb_descripcion.Multiline = true;
            this.tb_descripcion.Name = "tb_descripcion";
            this.tb_descripcion.Size = new System.Drawing.Size(254, 82);
            this.tb_descripcion.TabIndex = 2;
            this.tb_descripcion.TextChanged += new System.EventHandler(this.tb_descripcion_TextChanged);
            // 
            // lbl_titulo
            // 
            this.lbl_titulo.AutoSize = true;
            this.lbl_titulo.Location = new System.Drawing.Point(47, 53);
            this.lbl_titulo.Name = "lbl_titulo";
            this.lbl_titulo.Size = new System.Drawing.Size(76, 13);
            this.lbl_titulo.TabIndex = 3;
            this.lbl_titulo.Text = "Título Historia:";
            // 
            // lbl_descripcion
            // 
            this.lbl_descripcion.AutoSize = true;
            this.lbl_descripcion.Location = new System.Drawing.Point(47, 93);
            this.lbl_descripcion.Name = "lbl_descripcion";
            this.lbl_descripcion.Size = new System.Drawing.Size(66, 13);
            this.lbl_descripcion.TabIndex = 4;
            this.lbl_descripcion.Text = "Descripción:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_titulo);
            this.groupBox1.Controls.Add(this.lbl_descripcion);
            this.groupBox1.Location = new System.Drawing.Point(278, 160);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(461, 231);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Historia Social";
            // 
            // btn_finalizar_hs
            // 
            this.btn_finalizar_hs.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Save_all_;
            this.btn_finalizar_hs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_finalizar_hs.Location = new System.Drawing.Point(842, 53);
            this.btn_finalizar_hs.Name = "btn_finalizar_hs";
            this.btn_finalizar_hs.Size = new System.Drawing.Size(142, 28);
            this.btn_finalizar_hs.TabIndex = 77;
            this.btn_finalizar_hs.Text = "Finalizar Historia Social";
            this.btn_finalizar_hs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_finalizar_hs.UseVisualStyleBackColor = true;
            this.btn_finalizar_hs.Click += new System.EventHandler(this.btn_finalizar_hs_Click);
            // 
            // btn_siguiente_nivel
            // 
            this.btn_siguiente_nivel.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Plus_;
            this.btn_siguiente_nivel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_siguiente_nivel.Location = new System.Drawing.Point(830, 410);
            this.btn_siguiente_nivel.Name = "btn_siguiente_nivel";
            this.btn_siguiente_nivel.Size = new System.Drawing.Size(154, 23);
            this.btn_siguiente_nivel.TabIndex = 4;
            this.btn_siguiente_nivel.Text = "Añadir primer nivel";
            this.btn_siguiente_nivel.UseVisualStyleBackColor = true;
            this.btn_siguiente_nivel.Click += new System.EventHandler(this.btn_siguiente_nivel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Yellow;
            this.pictureBox1.Location = new System.Drawing.Point(60, 598);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 13);
            this.pictureBox1.TabIndex = 85;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(93, 598);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 84;
            this.label1.Text = "Nivel Incompleto";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(57, 572);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(151, 13);
            this.label2.TabIndex = 87;
            this.label2.Text = "Click en el nodo para ir al nivel";
            // 
            // uc_nueva_hs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_finalizar_hs);
            this.Controls.Add(this.btn_siguiente_nivel);
            this.Controls.Add(this.tb_descripcion);
            this.Controls.Add(this.tb_titulo);
            this.Controls.Add(this.groupBox1);
            this.Name = "uc_nueva_hs";
            this.Size = new System.Drawing.Size(1167, 810);
            this.Load += new System.EventHandler(this.uc_nueva_hs_Load);
            this.Leave += new System.EventHandler(this.uc_nueva_hs_Leave);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.tb_titulo, 0);
            this.Controls.SetChildIndex(this.tb_descripcion, 0);
            this.Controls.SetChildIndex(this.btn_siguiente_nivel, 0);
            this.Controls.SetChildIndex(this.btn_finalizar_hs, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        
    }
}
