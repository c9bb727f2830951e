using System.Collections;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Sorts the rows of a ListView by the text of one column, in the order given. Columns that
    /// hold whole numbers, like the item positions, are compared as numbers.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private int sortColumn = 0;
        private SortOrder order = SortOrder.None;

        public int SortColumn
        {
            get { return sortColumn; }
            set { sortColumn = value; }
        }

        public SortOrder Order
        {
            get { return order; }
            set { order = value; }
        }

        public int Compare(object x, object y)
        {
            string textoX = ((ListViewItem)x).SubItems[sortColumn].Text;
            string textoY = ((ListViewItem)y).SubItems[sortColumn].Text;
            int numeroX, numeroY, resultado;
            if (int.TryParse(textoX, out numeroX) && int.TryParse(textoY, out numeroY))
                resultado = numeroX.CompareTo(numeroY);
            else
                resultado = string.Compare(textoX, textoY);

            if (order == SortOrder.Ascending) return resultado;
            if (order == SortOrder.Descending) return -resultado;
            return 0;
        }
    }
}
