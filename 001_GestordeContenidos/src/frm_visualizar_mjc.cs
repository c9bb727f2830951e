/*
 * Shows the results of a classification mini-game: one list row per recorded event, a
 * hits-versus-misses chart, a hand-usage chart and the duration. The Load handler fills the list
 * first. Then cargarDatos accumulates the shared counter fields that cargarCharts reads, so that
 * order matters. The counters start at zero from their initialisers and are not reset in this
 * file, so each step runs once per form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    public class frm_visualizar_mjc : Form
    {
        /// <summary>
        /// Source of every row and total; its registros are read as RegistroItemClasificacion.
        /// </summary>
        private RegistroMJC juego;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.ListView lv_registros;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Accumulated by cargarDatos and read by cargarCharts.
        /// </summary>
        private int aciertos = 0;
        private int fallos = 0;
        private int mano_derecha = 0;
        private int mano_izquierda = 0;
        /// <summary>
        /// Time of the last record, in milliseconds.
        /// </summary>
        private double duracion_total = 0;
        /// <summary>
        /// Number of recorded events, set once by the constructor.
        /// </summary>
        private int total_registros = 0;
        private IContainer components = null;

        // 
        //  Constructor -> inicializa los atributos necesarios e inicializa los
        //  componentes de la ventana
        //
        public frm_visualizar_mjc(RegistroMJC juego)
        {
            // Controls must exist before the Load handler fills them.
            InitializeComponent();
            this.juego = juego;
            total_registros = juego.registros.Count;
        }

        // 
        //  Carga inicial de la ventana así como de los datos de la misma.
        // 
        private void frm_visualizar_mjs_Load(object sender, EventArgs e)
        {
            cargarListView();
            // Appended to the designer text once, on Load.
            label1.Text = label1.Text + " " + juego.nombre_nivel + " jugado el " + juego.fecha_juego + " a las " + juego.hora_juego;
            // Must precede cargarCharts, which plots these counters.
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
            // Each category becomes its own series with one point, so the legend shows "Aciertos"
            // and "Fallos" separately.
            string[] x = { "Aciertos", "Fallos" };
            int[] y = {aciertos, fallos};
            for (int i = 0; i < x.Length; i++)
            {
                var series = chart1.Series.Add(x[i]);
                series.Points.Add(y[i]);
            }
            // BeginInit is left open here and closed by EndInit in the Load handler.
            chart1.BeginInit();

            // The arrays are reused for the right-hand and left-hand counts.
            x = new string[] { "Mano Derecha", "Mano Izquierda" };
            y = new int[] { mano_derecha, mano_izquierda };
            for (int j = 0; j < x.Length; j++)
            {
                var series = chart2.Series.Add(x[j]);
                series.Points.Add(y[j]);
            }
            chart2.BeginInit();
        }
        
        // 
        //  Función encargada de obtener los datos globales a cada nivel como el número de registros
        //  ya sea de aciertos o fallos, las acciones con cada mano y la duración total del juego
        // 
        private void cargarDatos()
        {
            // Every record must be a RegistroItemClasificacion or the cast throws. Only "acierto"
            // is a hit, and anything else is a miss; only "Mano Derecha" is right-handed. Two
            // records, right/acierto then left/otro, give 1 hit, 1 miss, 1 right and 1 left. The
            // duration ends as the last record's tiempo.
            foreach (RegistroItemClasificacion registro in juego.registros)
            {
                // Cálculo de manos utilizadas
                if (registro.mano.Equals("Mano Derecha"))
                    mano_derecha++;
                else
                    mano_izquierda++;

                // Cálculo de aciertos y fallos totales
                if (registro.tipo.Equals("acierto"))
                    aciertos++;
                else
                    fallos++;

                // Cálculo duracion del juego en milisegundos
                duracion_total = registro.tiempo;
            }
            // A last tiempo of 12500 becomes 12.5 seconds, because duracion_total is a double.
            label2.Text = label2.Text + " " + duracion_total/1000 + " segundos";
        }

        
        // 
        //  Función que carga el ListView con los diferentes elementos capturados
        // 
        private void cargarListView()
        {
            ListViewItem item_nuevo;
            // Uses the five designer columns; the cells are added in their order: time, result,
            // hand, item, category.
            foreach (RegistroItemClasificacion item in juego.registros)
            {
                item_nuevo = new ListViewItem(item.tiempo.ToString());

                // Green for "acierto", red for any other tipo.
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
                // The classifier name fills the Categoria column.
                item_nuevo.SubItems.Add(item.clasificador);
                lv_registros.Items.Add(item_nuevo);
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
        /// Designer layout: both charts, the five list columns kept by cargarListView, and the two
        /// labels, with Load wired to frm_visualizar_mjs_Load.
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
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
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
            this.columnHeader4,
            this.columnHeader5});
            this.lv_registros.FullRowSelect = true;
            this.lv_registros.GridLines = true;
            this.lv_registros.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_registros.Location = new System.Drawing.Point(45, 99);
            this.lv_registros.Name = "lv_registros";
            this.lv_registros.Size = new System.Drawing.Size(510, 339);
            this.lv_registros.TabIndex = 1;
            this.lv_registros.UseCompatibleStateImageBehavior = false;
            this.lv_registros.View = System.Windows.Forms.View.Details;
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
            // columnHeader1
            // 
            this.columnHeader1.Text = "Tiempo";
            this.columnHeader1.Width = 57;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Acierto-Fallo";
            this.columnHeader2.Width = 117;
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
            // columnHeader5
            // 
            this.columnHeader5.Text = "Categoria";
            this.columnHeader5.Width = 67;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(201, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Resultados del minijuego de Clasificación";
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
            // frm_visualizar_mjc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 562);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chart2);
            this.Controls.Add(this.lv_registros);
            this.Controls.Add(this.chart1);
            this.Name = "frm_visualizar_mjs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Resultados Minijuego Clasificacion";
            this.Load += new System.EventHandler(this.frm_visualizar_mjs_Load);
            this.chart1.EndInit();
            this.chart2.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
