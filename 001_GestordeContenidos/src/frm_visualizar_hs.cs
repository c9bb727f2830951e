/*
 * Shows the results of a social story session one level at a time: a list of events, a
 * hits-versus-misses chart, a hand-usage chart and a duration label. The constructor points a
 * linked-list node at the first level record. The Load handler and the two navigation buttons each
 * run the same steps on the current node: rebuild the list view, recount the totals, redraw both
 * charts and close the charts' pending initialisation. The counters are shared fields that
 * cargarDatos resets and fills and that cargarCharts reads, so cargarDatos must run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    public class frm_visualizar_hs : Form
    {
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.ListView lv_registros;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_atras;
        private System.Windows.Forms.Button btn_adelante;
        private IContainer components = null;
        /// <summary>
        /// Totals for the level on screen, reset and refilled by cargarDatos, then read by
        /// cargarCharts.
        /// </summary>
        private int aciertos = 0;
        private int fallos = 0;
        private int mano_derecha = 0;
        private int mano_izquierda = 0;
        /// <summary>
        /// Time of the last record of the current level, in milliseconds; it is shown divided by
        /// 1000 as seconds.
        /// </summary>
        private double duracion_total = 0;
        /// <summary>
        /// Number of level records in the story, set once by the constructor.
        /// </summary>
        private int total_registros = 0;
        private RegistroHS juego;
        private RegistroNivelHS registro_nivel;
        /// <summary>
        /// Current position in juego.registros; the buttons page between levels by moving it, and
        /// registro_nivel is set to nodo.Value each time it moves.
        /// </summary>
        private LinkedListNode<RegistroNivelHS> nodo;

        // 
        //  Constructor -> Inicializa el componente e inicializa los atributos necesarios
        // 
        public frm_visualizar_hs(RegistroHS juego)
        {
            // Controls must exist before any handler touches them.
            InitializeComponent();
            this.juego = juego;
            // juego.registros must hold at least one level; First is null on an empty list, and
            // reading Value would then throw.
            nodo = juego.registros.First;
            registro_nivel = nodo.Value;
            total_registros = juego.registros.Count;
        }

        // 
        //  Carga inicial de la ventana de visualización    
        // 
        private void frm_visualizar_mjs_Load(object sender, EventArgs e)
        {
            cargarListView();
            // Appended to the designer text, which is safe because Load runs only once.
            label1.Text = label1.Text + " " + juego.nombre_nivel + " jugado el " + juego.fecha_juego + " a las " + juego.hora_juego;
            // The first level's name is appended here; the navigation handlers replace the whole
            // text instead.
            label3.Text = label3.Text + " " + registro_nivel.nombre;
            // Fills the counters that cargarCharts reads on the next line.
            cargarDatos();
            cargarCharts();
            // Closes the BeginInit that cargarCharts leaves open.
            chart1.EndInit();
            chart2.EndInit();
        }

        // 
        //  Función que carga los chart encargados de medir el número de aciertos y fallos frente
        //  al número de acciones realizadas con cada mano
        // 
        private void cargarCharts()
        {
            // Clearing first keeps series from the previous level from stacking up when the user
            // navigates.
            chart1.Series.Clear();
            chart2.Series.Clear();
            chart1.ResetAutoValues();
            chart2.ResetAutoValues();
            // Each category becomes its own series with one point, so the legend lists "Aciertos"
            // and "Fallos" separately; 2 hits and 1 miss give two series with values 2 and 1.
            string[] x = { "Aciertos", "Fallos" };
            int[] y = { aciertos, fallos };
            for (int i = 0; i < x.Length; i++)
            {
                var series = chart1.Series.Add(x[i]);
                series.Points.Add(y[i]);
            }
            // BeginInit is left open here and closed by EndInit in the Load and navigation
            // handlers.
            chart1.BeginInit();

            // Same pattern for hands; the arrays are reused with new contents.
            x = new string[] { "Mano Derecha", "Mano Izquierda" };
            y = new int[] { mano_derecha, mano_izquierda };
            for (int j = 0; j < x.Length; j++)
            {
                var series = chart2.Series.Add(x[j]);
                series.Points.Add(y[j]);
            }
            chart2.BeginInit();
        }

        /// 
        //  Función encargada de obtener los datos globales a cada nivel como el número de registros
        //  ya sea de aciertos o fallos, las acciones con cada mano y la duración total del juego
        // 
        private void cargarDatos()
        {
            // Reset is needed because navigation reuses these fields for another level.
            duracion_total = 0; fallos = aciertos = mano_derecha = mano_izquierda = 0;
            // Any record type is read through Registro. Any hand other than "Mano Derecha" counts
            // as left, and only tipo "fallo" is a miss. For example, right/acierto, left/fallo,
            // right/acierto gives 2 hits, 1 miss, 2 right and 1 left. The duration keeps the last
            // record's tiempo, not a sum.
            foreach (Registro registro in registro_nivel.registros)
            {
                // Cálculo de manos utilizadas
                if (registro.mano.Equals("Mano Derecha"))
                    mano_derecha++;
                else
                    mano_izquierda++;

                // Cálculo de aciertos y fallos totales
                if (registro.tipo.Equals("fallo"))
                    fallos++;
                else
                    aciertos++;

                // Cálculo duracion del juego en milisegundos
                duracion_total = registro.tiempo;
            }
            // Appends to the label; the navigation handlers overwrite it afterwards, so it does
            // not grow. A last tiempo of 12500 shows as 12.5 seconds, with the decimal separator
            // set by the current culture.
            label2.Text = label2.Text + " " + duracion_total / 1000 + " segundos";
        }

        /// 
        //  Función que carga los datos en los List View según el tipo de registro que
        //  esté cargado. Debido a que los más complejos son los de elección única y libre los 
        //  cuales guardan la posición en la que se colocó el item, se ha diferenciado de los 
        //  demás registros.
        // 
        private void cargarListView()
        {
            // Clear drops the designer's columns as well as the rows, so the three shared columns
            // are re-added here.
            lv_registros.Clear();
            lv_registros.Columns.Add("Tiempo", 70);
            lv_registros.Columns.Add("Acierto-Fallo", 100);
            lv_registros.Columns.Add("Mano", 120);
            // The tipoNivel checks are independent ifs on distinct strings, so at most one branch
            // runs; an unknown type leaves the three base columns and no rows.
            ListViewItem item_nuevo;

            // En el caso de que sea de tipo explicación. Debido a que son registros
            // simples
            if (registro_nivel.tipoNivel.Equals("Explicación"))
            {
                // foreach casts every record to this type, so each record of an Explicación level
                // must be one or an InvalidCastException is thrown. These rows are always green
                // because no hit or miss is shown.
                foreach (RegistroItemExplicacion item in registro_nivel.registros)
                {
                    item_nuevo = new ListViewItem(item.tiempo.ToString());
                    item_nuevo.SubItems.Add(item.tipo);
                    item_nuevo.BackColor = System.Drawing.Color.Green;
                    item_nuevo.SubItems.Add(item.mano);
                    lv_registros.Items.Add(item_nuevo);
                }
            }

            // Caso minijuego ordenación
            if (registro_nivel.tipoNivel.Equals("Ordenación"))
            {
                // An extra column for the item; each row adds its cells in column order.
                lv_registros.Columns.Add("Item", 100);
                foreach (RegistroItemOrden item in registro_nivel.registros)
                {
                    item_nuevo = new ListViewItem(item.tiempo.ToString());
                    // Only "acierto" is green; cargarDatos treats only "fallo" as a miss, so
                    // colours and chart counts agree while tipo is one of those two values.
                    if (item.tipo.Equals("acierto"))
                    {
                        item_nuevo.SubItems.Add(item.tipo);
                        item_nuevo.BackColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        item_nuevo.SubItems.Add(item.tipo);
                        item_nuevo.BackColor = System.Drawing.Color.Red;
                    }

                    item_nuevo.SubItems.Add(item.mano);
                    // Fourth cell, under the Item column.
                    item_nuevo.SubItems.Add(item.item);
                    lv_registros.Items.Add(item_nuevo);
                }
            }

            // Caso minijuego clasificación
            if (registro_nivel.tipoNivel.Equals("Clasificación"))
            {
                lv_registros.Columns.Add("Item", 100);
                // Row cells below follow the column order: time, result, hand, item, classifier.
                lv_registros.Columns.Add("Clasificador", 100);

                // Each record must be a RegistroItemClasificacion or the cast throws.
                foreach (RegistroItemClasificacion item in registro_nivel.registros)
                {
                    item_nuevo = new ListViewItem(item.tiempo.ToString());

                    if (item.tipo.Equals("acierto"))
                    {
                        item_nuevo.SubItems.Add(item.tipo);
                        item_nuevo.BackColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        item_nuevo.SubItems.Add(item.tipo);
                        item_nuevo.BackColor = System.Drawing.Color.Red;
                    }

                    item_nuevo.SubItems.Add(item.mano);
                    item_nuevo.SubItems.Add(item.item);
                    item_nuevo.SubItems.Add(item.clasificador);
                    lv_registros.Items.Add(item_nuevo);
                }
            }

            // Elección única
            if (registro_nivel.tipoNivel.Equals("Elección Única"))
            {
                // A single choice adds one column for the chosen option.
                lv_registros.Columns.Add("Elección", 100);

                // Each record must be a RegistroItemEleccionUnica or the cast throws.
                foreach (RegistroItemEleccionUnica item in registro_nivel.registros)
                {
                    item_nuevo = new ListViewItem(item.tiempo.ToString());
                    if (item.tipo.Equals("acierto"))
                    {
                        item_nuevo.SubItems.Add(item.tipo);
                        item_nuevo.BackColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        item_nuevo.SubItems.Add(item.tipo);
                        item_nuevo.BackColor = System.Drawing.Color.Red;
                    }

                    item_nuevo.SubItems.Add(item.mano);
                    item_nuevo.SubItems.Add(item.eleccionSeleccionada);
                    lv_registros.Items.Add(item_nuevo);
                }
            }

            // Elección libre
            if (registro_nivel.tipoNivel.Equals("Elección Libre"))
            {
                lv_registros.Columns.Add("Elección", 100);
                // A free choice also records which level the choice leads to.
                lv_registros.Columns.Add("Siguiente Nivel", 100);

                // Each record must be a RegistroItemEleccionLibre or the cast throws.
                foreach (RegistroItemEleccionLibre item in registro_nivel.registros)
                {
                    item_nuevo = new ListViewItem(item.tiempo.ToString());
                    if (item.tipo.Equals("acierto"))
                    {
                        item_nuevo.SubItems.Add(item.tipo);
                        item_nuevo.BackColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        item_nuevo.SubItems.Add(item.tipo);
                        item_nuevo.BackColor = System.Drawing.Color.Red;
                    }

                    item_nuevo.SubItems.Add(item.mano);
                    item_nuevo.SubItems.Add(item.eleccionSeleccionada);
                    item_nuevo.SubItems.Add(item.siguienteNivel);
                    lv_registros.Items.Add(item_nuevo);
                }
            }

            // Minijuego colaboración
            if (registro_nivel.tipoNivel.Equals("Colaboración"))
            {
                // A collaboration row adds only the item after the shared cells.
                lv_registros.Columns.Add("Item", 100);

                // Each record must be a RegistroItemColaboracion or the cast throws.
                foreach (RegistroItemColaboracion item in registro_nivel.registros)
                {
                    item_nuevo = new ListViewItem(item.tiempo.ToString());
                    if (item.tipo.Equals("acierto"))
                    {
                        item_nuevo.SubItems.Add(item.tipo);
                        item_nuevo.BackColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        item_nuevo.SubItems.Add(item.tipo);
                        item_nuevo.BackColor = System.Drawing.Color.Red;
                    }

                    item_nuevo.SubItems.Add(item.mano);
                    item_nuevo.SubItems.Add(item.item);
                    lv_registros.Items.Add(item_nuevo);
                }
            }
        }


        // 
        //  Función que permite al usuario ir a visualizar el nivel anterior o ataŕas
        // 
        private void btn_atras_Click(object sender, EventArgs e)
        {
            // At the first level, Previous is null and the click does nothing.
            if (nodo.Previous != null)
            {
                nodo = nodo.Previous;
                registro_nivel = nodo.Value;

                // Carga de los datos en la vista
                cargarListView();
                // Replaced, not appended, so repeated navigation does not pile up names.
                label3.Text = "Nivel: " + registro_nivel.nombre;
                cargarDatos();
                cargarCharts();
                // Overwrites the text that cargarDatos just appended.
                label2.Text = "Duración total " + duracion_total / 1000 + " segundos";
                // Closes the BeginInit left open by cargarCharts.
                chart1.EndInit();
                chart2.EndInit();
            }
        }

        // 
        //  Función que permite al usuario ir a visualizar el nivel siguiente o adelante
        // 
        private void btn_adelante_Click(object sender, EventArgs e)
        {
            // At the last level, Next is null and the click does nothing.
            if (nodo.Next != null)
            {
                nodo = nodo.Next;
                registro_nivel = nodo.Value;

                // Carga de los datos en la vista
                cargarListView();
                // Replaced, not appended, so repeated navigation does not pile up names.
                label3.Text = "Nivel: " + registro_nivel.nombre;
                cargarDatos();
                cargarCharts();
                // Overwrites the text that cargarDatos just appended.
                label2.Text = "Duración total " + duracion_total / 1000 + " segundos";
                // Closes the BeginInit left open by cargarCharts.
                chart1.EndInit();
                chart2.EndInit();
            }
        }

        /// <summary>
        /// Releases the components container when disposing, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The four column headers set here are removed by cargarListView's Clear
        /// on Load. The Load event is wired to frm_visualizar_mjs_Load at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lv_registros = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_atras = new System.Windows.Forms.Button();
            this.btn_adelante = new System.Windows.Forms.Button();
            this.chart1.BeginInit();
            this.chart2.BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(652, 99);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(250, 141);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "Aciertos";
            title1.Name = "Aciertos";
            title2.Name = "Fallos";
            this.chart1.Titles.Add(title1);
            this.chart1.Titles.Add(title2);
            // 
            // lv_registros
            // 
            this.lv_registros.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lv_registros.FullRowSelect = true;
            this.lv_registros.GridLines = true;
            this.lv_registros.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_registros.Location = new System.Drawing.Point(48, 109);
            this.lv_registros.Name = "lv_registros";
            this.lv_registros.Size = new System.Drawing.Size(510, 339);
            this.lv_registros.TabIndex = 1;
            this.lv_registros.UseCompatibleStateImageBehavior = false;
            this.lv_registros.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Tiempo";
            this.columnHeader1.Width = 78;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Acierto-Fallo";
            this.columnHeader2.Width = 154;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Mano";
            this.columnHeader3.Width = 118;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Item";
            this.columnHeader4.Width = 132;
            // 
            // chart2
            // 
            chartArea2.Name = "ChartArea1";
            this.chart2.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.chart2.Legends.Add(legend2);
            this.chart2.Location = new System.Drawing.Point(652, 302);
            this.chart2.Name = "chart2";
            this.chart2.Size = new System.Drawing.Size(250, 122);
            this.chart2.TabIndex = 2;
            this.chart2.Text = "chart2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Resultados de la Historia Social";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(652, 456);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Duración total: ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(45, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Nivel: ";
            // 
            // btn_atras
            // 
            this.btn_atras.Location = new System.Drawing.Point(48, 480);
            this.btn_atras.Name = "btn_atras";
            this.btn_atras.Size = new System.Drawing.Size(75, 44);
            this.btn_atras.TabIndex = 6;
            this.btn_atras.Text = "Nivel Anterior";
            this.btn_atras.UseVisualStyleBackColor = true;
            this.btn_atras.Click += new System.EventHandler(this.btn_atras_Click);
            // 
            // btn_adelante
            // 
            this.btn_adelante.Location = new System.Drawing.Point(483, 480);
            this.btn_adelante.Name = "btn_adelante";
            this.btn_adelante.Size = new System.Drawing.Size(75, 44);
            this.btn_adelante.TabIndex = 7;
            this.btn_adelante.Text = "Nivel Siguiente";
            this.btn_adelante.UseVisualStyleBackColor = true;
            this.btn_adelante.Click += new System.EventHandler(this.btn_adelante_Click);
            // 
            // frm_visualizar_hs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 562);
            this.Controls.Add(this.btn_adelante);
            this.Controls.Add(this.btn_atras);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chart2);
            this.Controls.Add(this.lv_registros);
            this.Controls.Add(this.chart1);
            this.Name = "frm_visualizar_hs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Resultados Historia Social";
            this.Load += new System.EventHandler(this.frm_visualizar_mjs_Load);
            this.chart1.EndInit();
            this.chart2.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
