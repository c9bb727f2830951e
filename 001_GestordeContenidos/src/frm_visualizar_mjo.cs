using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    public partial class frm_visualizar_mjo : Form
    {
        private RegistroMJO juego;
        private int aciertos = 0;
        private int fallos = 0;
        private int mano_derecha= 0;
        private int mano_izquierda = 0;
        private double duracion_total =  0;
        private int total_registros = 0;

        /// <summary>
        /// The record count is taken once at construction; records added later are not reflected in
        /// it.
        /// </summary>
        public frm_visualizar_mjo(RegistroMJO juego)
        {
            InitializeComponent();
            this.juego = juego;
            this.total_registros = juego.registros.Count;
        }
        


        /// <summary>
        /// Load order: list first, then header text, then counters, then charts. cargarCharts needs
        /// the counters already filled by cargarDatos.
        /// </summary>
        private void frm_visualizar_mjs_Load(object sender, EventArgs e)
        {
            
            //Cargamos los registros del juego en el listview
            cargarListView();

            label1.Text = label1.Text + " " + juego.nombre_nivel + " jugado el " 
                + juego.fecha_juego + " a las " + juego.hora_juego;
            //Cargamos los datos sobre los aciertos, fallos y mano usada
            cargarDatos();
            //Cargamos los datos en los charts
            cargarCharts();
            chart1.EndInit();
            chart2.EndInit();
        }


        private void cargarCharts()
        {

            //Aciertos y fallos
            String[] categorias = { "Aciertos", "Fallos" };
            // One series per category with a single point each, so the legend labels the bars.
            int[] data = { aciertos, fallos };

            for (int i = 0; i < categorias.Length; i++)
            {
                //Creamos la serie y añadimos los datos
                System.Windows.Forms.DataVisualization.Charting.Series serie = chart1.Series.Add(categorias[i]);
                serie.Points.Add(data[i]);

            }

            // BeginInit is called after the series are added; the Load handler closes it with
            // EndInit.
            chart1.BeginInit();

            //Mano usada en los items
            categorias = new String[] { "Mano Derecha", "Mano Izquierda" };
            data = new int[] { mano_derecha, mano_izquierda };

            for (int i = 0; i < categorias.Length; i++)
            {
                //Creamos la serie y añadimos los datos
                System.Windows.Forms.DataVisualization.Charting.Series serie = chart2.Series.Add(categorias[i]);
                serie.Points.Add(data[i]);

            }

            chart2.BeginInit();


        }

        private void cargarDatos()
        {
            //Contabilizamos aciertos, fallos, uso de mano
            foreach (RegistroItemOrden reg in juego.registros)
            {
                // Any hand value other than "Mano Derecha" counts as left, and any type other than
                // "acierto" counts as a miss.
                if (reg.mano.Equals("Mano Derecha")) mano_derecha++;
                else mano_izquierda++;

                if (reg.tipo.Equals("acierto")) aciertos++;
                else fallos++;

                // Keeps the last record's time, not a sum, so records must be in time order and
                // tiempo is cumulative. For example, times 1200, 3400 and 5000 give 5 seconds.
                duracion_total = reg.tiempo;
            }

            // tiempo is taken as milliseconds; dividing by 1000 gives seconds, so 5000 shows as 5.
            label2.Text = label2.Text + " " + (duracion_total / 1000) + " segundos";
        }

        private void cargarListView()
        {
            //Registros del juego
           
            foreach (RegistroItemOrden r in juego.registros)
            {
                //Filas en la tabla
                ListViewItem item = new ListViewItem(r.tiempo.ToString());
                //Acierto o fallo
                if (r.tipo.Equals("acierto") )
                {
                    item.SubItems.Add(r.tipo);
                    // Rows are coloured green for a hit and red for anything else.
                    item.BackColor = Color.Green;
                }
                else
                {
                    item.SubItems.Add( r.tipo);
                    item.BackColor = Color.Red;
                }

                //Mano, item
                item.SubItems.Add(r.mano);
                item.SubItems.Add(r.item);

                //Añadimos la fila
                lv_registros.Items.Add(item);
            }

        }
    }
}
