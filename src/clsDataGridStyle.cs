namespace FitnessManager
{
    /// <summary>
    /// Column settings that Program.ShowinGrid applies to a grid, one entry a column in the order
    /// of the query; an alignment of "r" aligns right, an empty width keeps the grid's own.
    /// </summary>
    public class clsDataGridStyle
    {
        public string[] colnames;
        public string[] colwidths;
        public string[] colformat;
        public bool[] colvisible;
        public string[] colalignments;
    }
}
