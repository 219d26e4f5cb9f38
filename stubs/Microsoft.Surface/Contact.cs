// Stand-in for the touch table SDK (Microsoft.Surface.Core): one touch on the table, here the
// game window's mouse pointer while its left button is held.
namespace Microsoft.Surface.Core
{
    public class Contact
    {
        public Contact(int p_iId, float p_fX, float p_fY, float p_fOrientation)
        {
            Id = p_iId;
            X = p_fX;
            Y = p_fY;
            Orientation = p_fOrientation;
        }

        public int Id { get; private set; }

        public float X { get; private set; }

        public float Y { get; private set; }

        public float Orientation { get; private set; }
    }
}
