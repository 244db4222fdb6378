/*
 * Holds one report cell as an array of doubles, created either zero-filled at a given length or as
 * an element-by-element copy of another cell.
 */
namespace ReportsConstructor
{
    public class Cell
    {
        private double[] m_Param = new double[0];

        public double[] Param
        {
            get
            {
                return m_Param;
            }
            set
            {
                m_Param = value;
            }
        }

        public Cell(int count)
        {
            m_Param = new double[count];
            for (int i = 0; i < m_Param.Length; i++)
            {
                m_Param[i] = 0;
            }
        }

        public Cell(Cell cell)
        {
            // The copy gets its own array, so later additions to either cell leave the other
            // unchanged.
            m_Param = new double[cell.Param.Length];
            for (int i = 0; i < cell.Param.Length; i++)
            {
                m_Param[i] = cell.Param[i];
            }
        }
    }
}
