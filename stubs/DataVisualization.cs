// Replacement for System.Windows.Forms.DataVisualization.Charting, whose Mono build is a stub
// that throws. It holds only the members that the manager's result viewers call: a Chart with
// its Series, ChartAreas, Legends and Titles, that draws the values of each series as bars, one
// colour a series, with a legend of the series' names and values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea
    {
        public string Name { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Title
    {
        public string Name { get; set; }
    }

    public class DataPointCollection : List<double>
    {
        public new int Add(double y)
        {
            base.Add(y);
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : List<Series>
    {
        private readonly Control chart;
        internal SeriesCollection(Control chart) { this.chart = chart; }

        public Series Add(string name)
        {
            Series serie = new Series { Name = name };
            base.Add(serie);
            chart.Invalidate();
            return serie;
        }

        public new void Clear()
        {
            base.Clear();
            chart.Invalidate();
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] colores = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod };

        public SeriesCollection Series { get; }
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public List<Title> Titles { get; } = new List<Title>();

        public Chart()
        {
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
        public void ResetAutoValues() { Invalidate(); }

        /// <summary>
        /// Bars on the left half, scaled to the largest value; the legend on the right.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            double maximo = 1;
            int barras = 0;
            foreach (Series s in Series)
                foreach (double y in s.Points) { maximo = Math.Max(maximo, y); barras++; }

            int anchoBarras = Width / 2, alto = Height - 10;
            int anchoBarra = barras == 0 ? 0 : Math.Max(1, (anchoBarras - 10) / barras - 4);
            int x = 5;
            for (int i = 0; i < Series.Count; i++)
            {
                using (Brush pincel = new SolidBrush(colores[i % colores.Length]))
                {
                    foreach (double y in Series[i].Points)
                    {
                        int h = (int)(alto * y / maximo);
                        g.FillRectangle(pincel, x, 5 + alto - h, anchoBarra, h);
                        x += anchoBarra + 4;
                    }
                    int yLeyenda = 5 + i * (Font.Height + 4);
                    g.FillRectangle(pincel, anchoBarras + 5, yLeyenda, 10, 10);
                    g.DrawString(Series[i].Name + ": " + string.Join(", ", Series[i].Points), Font, Brushes.Black, anchoBarras + 18, yLeyenda - 2);
                }
            }
            g.DrawLine(Pens.Gray, 2, 5 + alto, anchoBarras, 5 + alto);
        }
    }
}
