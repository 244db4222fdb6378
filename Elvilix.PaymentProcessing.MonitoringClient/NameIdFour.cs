/*
 * Holds a name with an id, subdealer id, access value and flags, and sorts these records by name
 * through its own IComparer. ToString returns the name, so a list shows only that.
 */
namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public class NameIdFour : System.Collections.IComparer
    {
        //helper class to sort listbox entries
        public int Access;
        public int Flags;
        public int Id;
        public string Name;
        public int SubdealerId;

        public NameIdFour()
        {
        }

        /// <summary>
        /// Flags keeps its default of 0 with this overload.
        /// </summary>
        public NameIdFour(string n, int i, int s, int a)
        {
            Name = n;
            Id = i;
            SubdealerId = s;
            Access = a;
        }

        public NameIdFour(string n, int i, int s, int a, int f)
        {
            Name = n;
            Id = i;
            SubdealerId = s;
            Access = a;
            Flags = f;
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            // Ordinal order compares character codes, so "Zed" sorts before "adam"; an argument
            // that is not a NameIdFour throws InvalidCastException.
            return string.CompareOrdinal(((NameIdFour) x).Name, ((NameIdFour) y).Name);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
