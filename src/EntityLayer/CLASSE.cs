/*
 * An empty CLASSE type holding a nested authorMetadata class with one firstname property.
 */
namespace EntityLayer
{
    public class CLASSE
    {
        public CLASSE() { }

        public class authorMetadata
        {
            public string firstname { get; set; }
        }

    }
}
