/*
 * Plain record of one chess piece's state, area index, grid index and step.
 */
namespace JALMEDEX
{
    public class SCCchessInfo
    {
        public EChessState m_state;
        public int m_area_index;
        public int m_grid_index;
        public int m_step;
    }
}
