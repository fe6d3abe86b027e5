namespace IXDAREN
{
    /// <summary>
    /// One entry of the graph-type list of the graph options dialog: the type and its display name.
    /// </summary>
    public class CDNHJBLGEKGHMMECNBBJOGOEENLNPABANOLC
    {
        public CDNHJBLGEKGHMMECNBBJOGOEENLNPABANOLC(GraphType type, string name)
        {
            Type = type;
            Name = name;
        }

        public GraphType Type { get; private set; }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
