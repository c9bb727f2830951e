/*
 * Base user control for the editor screens of a social story, where each screen is tied to one
 * level (Nivel) in a chain linked through NivelAnterior and SiguienteNivel. Derived screens
 * override getNivel, getTreeNode and guardarNivel. The base versions return null or false, and the
 * menu handlers read a null level as "nothing being edited" and skip their confirmation. Shared
 * state lives in the frm_principal singleton: Dic_historia maps tree nodes to levels, and the
 * first root node of Tv_histora stands for the story itself. Node selection, deletion and
 * finishing swap screens through cambiarPantalla.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    public partial class uc_base : UserControl
    {
        /// <summary>
        /// Flags for derived screens; esEliminacion starts false. Inside seleccionarNodoTreeView,
        /// the parameter of the same name hides hayCambios.
        /// </summary>
        protected bool hayCambios;
        protected bool esEliminacion = false;
        public uc_base()
        {
            InitializeComponent();
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null level means no level is being edited, so the application exits without
            // asking. In both paths borrarCarpetasObsoletas runs before Application.Exit.
            if (this.getNivel() == null)
            {
                frm_principal.getInstance().borrarCarpetasObsoletas();
                Application.Exit();
            }
            else
            {
                if (DialogResult.Yes == MessageBox.Show("¿Está seguro que desea salir de la aplicación? No se guardarán los cambios que haya realizado en la historia", "Salir sin guardar", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    frm_principal.getInstance().borrarCarpetasObsoletas();
                    Application.Exit();
                }
            }
        }

        private void menuPrincipalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same rule as the exit handler: only a screen editing a level asks before the main
            // screen replaces it.
            if (this.getNivel() == null)
            {
                frm_principal.getInstance().cambiarPantalla(new uc_pantalla_principal());
            }
            else
            {
                if (DialogResult.Yes == MessageBox.Show("¿Está seguro que desea ir al menú principal? No se guardarán los cambios que haya realizado", "Salir sin guardar", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    frm_principal.getInstance().cambiarPantalla(new uc_pantalla_principal());
                }
            }
        }

        /// <summary>
        /// Devuelve el Nivel de la Pantalla Actual para la edición
        /// </summary>
        public virtual Nivel getNivel()
        {
            // Default for screens with no level; the menu handlers use this null to skip the
            // unsaved-changes prompt.
            return null;
        }

        /// <summary>
        /// Obtiene el TreeNode que representa el nivel actual
        /// </summary>
        public virtual TreeNode getTreeNode()
        {
            return null;
        }

        /// <summary>
        /// Realiza la acción predeterminada según el sender al pinchar sobre
        /// un nodo del TreeView, que suele ser el cambio de panel para poder
        /// editar los datos del nivel de este nodo
        /// </summary>
        public virtual void seleccionarNodoTreeView(TreeNode node, Boolean hayCambios, TreeView sender)
        {
            Nivel nivel = this.getNivel();
            TreeNode actualTreeNode = this.getTreeNode();
            if (node != null)
            {
                Nivel niveldest = null;
                // Only nodes registered in Dic_historia lead anywhere. An unmapped node leaves
                // niveldest null, and the click does nothing.
                frm_principal.getInstance().Dic_historia.TryGetValue(node, out niveldest);
                if (niveldest != null)
                {


                    // Clicking the node of the level already shown is ignored; otherwise the
                    // current editor saves before the screen changes.
                    if (!niveldest.Equals(nivel))
                    { 
                        this.guardarNivel();
                        // Each test compares the exact runtime type, so a subclass matches no
                        // branch. Since a type equals only one of these, at most one editor is
                        // created.
                        if (niveldest.GetType().Equals(new NivelHistoriaSocial().GetType()))
                            frm_principal.getInstance().cambiarPantalla(new uc_nueva_hs((NivelHistoriaSocial)niveldest,node));
                        if (niveldest.GetType().Equals(new NivelExplicacion().GetType()))
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_explicacion((NivelExplicacion)niveldest, node));
                        if (niveldest.GetType().Equals(new NivelEleccionUnica().GetType()))
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_unica((NivelEleccionUnica)niveldest, node));
                        if (niveldest.GetType().Equals(new NivelOrdenacion().GetType()))
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_ordenacion((NivelOrdenacion)niveldest, node));
                        if (niveldest.GetType().Equals(new NivelClasificacion().GetType()))
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_clasificacion((NivelClasificacion)niveldest, node));
                        if (niveldest.GetType().Equals(new NivelColaboracion().GetType()))
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_colaboracion((NivelColaboracion)niveldest, node));
                        if (niveldest.GetType().Equals(new NivelEleccionLibre().GetType()))
                            frm_principal.getInstance().cambiarPantalla(new uc_hs_eleccion_libre((NivelEleccionLibre)niveldest, node));
                    
                    }
                }
            }
        }


        /// <summary>
        /// Guarda los datos del editor para modificar el nivel
        /// muestra el mensaje pertinente si alguien ha realizado
        /// una operación ilegal o no se puede realizar la acción
        /// </summary>
        /// <returns>true si se han ejecutado correctamente las acciones</returns>
        public virtual Boolean guardarNivel()
        {
            // The base screen reports failure, so finalizarHistoriaSocial on a screen that does
            // not override this shows the incomplete-level message.
            return false;
        }
        /// <summary>
        /// Elimina el nivel y todos sus subniveles
        /// </summary>
        public virtual void eliminarNivel()
        {
            Nivel nivel = this.getNivel();
            TreeNode actualTreeNode = this.getTreeNode();;
            // There are three cases, by position in the chain: an item under a free-choice level,
            // a free-choice level itself, or an ordinary link. Each confirmed case ends by
            // reopening the story editor at the root node.
            if (nivel.NivelAnterior.GetType().Equals(new NivelEleccionLibre().GetType()))
            {
                if (DialogResult.Yes == MessageBox.Show("Este nivel es un Item de un nivel de Elección Libre. Si se elimina, se eliminarán todos los niveles que siguen a este. ¿Desea continuar?", "Eliminar Nivel", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Drops the matching item from the free-choice level, then clears the
                    // dictionary entries of the whole subtree before removing the node from the
                    // tree.
                    NivelEleccionLibre elibre = (NivelEleccionLibre)nivel.NivelAnterior;
                    ItemEleccionLibre item = elibre.buscarEleccion(nivel);
                    elibre.eliminarEleccion(item);
                    try
                    {
                        this.eliminarNodos(actualTreeNode);
                        frm_principal.getInstance().Dic_historia.Remove(actualTreeNode);
                        actualTreeNode.Remove();
                    }
                    catch (Exception ex) { }
                    // When the free-choice level is no longer implemented after the deletion, the
                    // nodes mapped to it are painted yellow.
                    if (!elibre.estaImplementado())
                    {
                        Nivel niv = null;
                        TreeNode node = null;
                        try
                        {
                            foreach (TreeNode no in frm_principal.getInstance().Dic_historia.Keys)
                            {
                                node = no;
                                frm_principal.getInstance().Dic_historia.TryGetValue(node, out niv);
                                if (niv.Equals(elibre))
                                    node.BackColor = Color.Yellow; 
                            }
                        }
                        catch (Exception ex) { }
                    }
                    NivelHistoriaSocial hs = this.obtenerNHSrecursivamente(nivel.NivelAnterior);
                    // Dictionary Add rejects a key already present, so the root node's entry is
                    // removed before being remapped to the story level found by walking back.
                    frm_principal.getInstance().Dic_historia.Remove(frm_principal.getInstance().Tv_histora.Nodes[0]);
                    frm_principal.getInstance().Dic_historia.Add(frm_principal.getInstance().Tv_histora.Nodes[0], hs);
                    frm_principal.getInstance().cambiarPantalla(new uc_nueva_hs(hs, frm_principal.getInstance().Tv_histora.Nodes[0]));
                }
            }
            else
                if (nivel.GetType().Equals(new NivelEleccionLibre().GetType()))
                {                    
                    if (DialogResult.Yes == MessageBox.Show("Va a eliminar un nivel de Elección Libre. Se eliminarán todos sus hijos. ¿Desea continuar?", "Eliminar Nivel", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Cutting the predecessor's forward link drops the free-choice level and
                        // everything after it from the chain in one step.
                        nivel.NivelAnterior.SiguienteNivel = null;

                        // Dictionary entries for the node and all its descendants go first; then
                        // the node leaves the tree together with its children.
                        this.eliminarNodos(actualTreeNode);
                        actualTreeNode.Remove();
                        try
                        {
                            frm_principal.getInstance().Dic_historia.Remove(actualTreeNode);
                        }
                        catch (Exception ex) { }


                        NivelHistoriaSocial hs = this.obtenerNHSrecursivamente(nivel.NivelAnterior);
                        frm_principal.getInstance().Dic_historia.Remove(frm_principal.getInstance().Tv_histora.Nodes[0]);
                        frm_principal.getInstance().Dic_historia.Add(frm_principal.getInstance().Tv_histora.Nodes[0], hs);
                        frm_principal.getInstance().cambiarPantalla(new uc_nueva_hs(hs, frm_principal.getInstance().Tv_histora.Nodes[0]));

                    }                  
                }
                else
                {
                    if (DialogResult.Yes == MessageBox.Show("Va a eliminar el nivel ¿Desea continuar?", "Eliminar Nivel", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // TreeNode.Remove takes the children along, so the first child is re-added
                        // under the parent to keep what followed this level in the tree.
                        if (actualTreeNode.FirstNode != null)
                        {
                            TreeNode primerNodo = actualTreeNode.FirstNode;
                            TreeNode padreNode = actualTreeNode.Parent;
                            actualTreeNode.Remove();
                            padreNode.Nodes.Add(primerNodo);
                            padreNode.Expand();
                        }
                        else
                            actualTreeNode.Remove();
                        try
                        {
                            // Only this node's own entry is removed, so the moved child keeps its
                            // mapping.
                            frm_principal.getInstance().Dic_historia.Remove(actualTreeNode);
                        }
                        catch (Exception ex) { }
                        // Splices the level out of the doubly linked chain. For A -> B -> C,
                        // deleting B sets A.SiguienteNivel = C and C.NivelAnterior = A; if B was
                        // last, A simply ends the chain.
                        nivel.NivelAnterior.SiguienteNivel = nivel.SiguienteNivel;
                        if(nivel.SiguienteNivel != null) nivel.SiguienteNivel.NivelAnterior = nivel.NivelAnterior;
                        NivelHistoriaSocial hs = this.obtenerNHSrecursivamente(nivel.NivelAnterior);
                        frm_principal.getInstance().Dic_historia.Remove(frm_principal.getInstance().Tv_histora.Nodes[0]);
                        frm_principal.getInstance().Dic_historia.Add(frm_principal.getInstance().Tv_histora.Nodes[0], hs);
                        frm_principal.getInstance().cambiarPantalla(new uc_nueva_hs(hs, frm_principal.getInstance().Tv_histora.Nodes[0]));

                    }
                }
        }

        /// <summary>
        /// Obtiene el primer nivel de tipo NivelHistoriaSocial buscando hacia atras de forma recursiva
        /// </summary>
        public NivelHistoriaSocial obtenerNHSrecursivamente(Nivel nactual)
        {
            // Walks NivelAnterior links, testing each predecessor, until one is exactly
            // NivelHistoriaSocial. A level with no predecessor is returned cast to
            // NivelHistoriaSocial. For HS -> Explicacion -> Ordenacion, starting at Ordenacion
            // visits Explicacion, then stops at HS.
            Nivel na = null;
            do
            {
                if(nactual.NivelAnterior==null)
                    return (NivelHistoriaSocial)nactual;
                na = nactual.NivelAnterior;
                nactual = na;
            }
            while (!na.GetType().Equals(new NivelHistoriaSocial().GetType()));
            return (NivelHistoriaSocial)na;
        }

        protected void eliminarNodos(TreeNode treeNode)
        {
            // Post-order walk that removes the dictionary entries for the node and every
            // descendant. The tree nodes themselves stay, and the callers remove them afterwards.
            if (treeNode.Nodes.Count == 0)
                frm_principal.getInstance().Dic_historia.Remove(treeNode);
            else
            {
                // Only dictionary entries change in this loop, so treeNode.Nodes stays intact
                // while it is enumerated.
                foreach (TreeNode node in treeNode.Nodes)
                {
                    this.eliminarNodos(node);
                }
                frm_principal.getInstance().Dic_historia.Remove(treeNode);
            }
        }

        public virtual void finalizarHistoriaSocial()
        {
            if (DialogResult.Yes == MessageBox.Show("¿Desea finalizar la historia social y guardarla en disco?", "Finalizar Historia Social", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // Saving runs first. Only a saved level leads to the check that every level in the
                // path is complete, and only then is the save dialog shown.
                if (this.guardarNivel())
                {
                    if (frm_principal.getInstance().todosNivelesCompletos())
                    {
                       frm_guardar_hs fghs = new frm_guardar_hs();
                       // The main screen replaces the editor before the dialog opens, so after the
                       // dialog the user is on the main screen whatever its result. Any result
                       // other than OK shows the error message.
                       frm_principal.getInstance().cambiarPantalla(new uc_pantalla_principal());
                       if (fghs.ShowDialog() == DialogResult.OK) {
                        
                       }
                       else
                       {
                        MessageBox.Show("Se ha producido un error guardando. Por favor, intentalo de nuevo", "Error guardando datos", MessageBoxButtons.OK, MessageBoxIcon.Error);
                       }
                    }
                    else
                        MessageBox.Show("Hay niveles incompletos en la ruta. Completelos para guardar.", "Niveles no implementados", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show("El nivel está incompleto. Completelo y continue.", "Nivel Incompleto", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
