/*
 * Pairs a name with an id and an optional extra string, sorts the pairs by name, and returns the
 * name from ToString for display.
 */
namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public class NameIdPair : System.Collections.IComparer
    {
        //helper class to sort listbox entries
        public int Id;
        public string Name;
        public string Param;

        public NameIdPair()
        {
        }

        public NameIdPair(string n, int i)
        {
            Name = n;
            Id = i;
        }

        public NameIdPair(string n, int i, string p)
        {
            Name = n;
            Id = i;
            Param = p;
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            // As an explicit interface member, this is reached only through an IComparer
            // reference; a null Name sorts before any other name.
            return string.CompareOrdinal(((NameIdPair) x).Name, ((NameIdPair) y).Name);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
