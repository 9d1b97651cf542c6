namespace SyreMex
{
    /// <summary>
    /// Orders the port names of a combo box list (strings) logically, so COM2 comes before COM10:
    /// the port list comparer under the name the device windows use.
    /// </summary>
    class ComboBoxComparer : COMListComparer
    {
        public ComboBoxComparer(bool isAscending) : base(isAscending)
        {
        }
    }
}
