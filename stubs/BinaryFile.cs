// Stand-in for Basic4ppc's BinaryFile library (the original can't be had), with a format of its own: each
// stored image is a 4-byte little-endian length followed by that many bytes of a PNG (or any picture
// that System.Drawing reads).
namespace BinaryFile
{
    public class BinaryFile
    {
        private System.IO.BinaryReader reader;

        // ascii: strings in the file are ASCII, else Unicode (this program reads images only).
        public BinaryFile(System.IO.Stream stream, bool ascii)
        {
            reader = new System.IO.BinaryReader(stream, ascii ? (System.Text.Encoding) new System.Text.ASCIIEncoding() : new System.Text.UnicodeEncoding());
        }

        // The next image stored in the stream.
        public System.Drawing.Bitmap RetrieveImage()
        {
            System.IO.MemoryStream data = new System.IO.MemoryStream(reader.ReadBytes(reader.ReadInt32()));
            System.Drawing.Image stored = System.Drawing.Image.FromStream(data);
            System.Drawing.Bitmap copy = new System.Drawing.Bitmap(stored);
            stored.Dispose();
            return copy;
        }
    }
}
