// Stand-in for Basic4ppc's desktop runtime, namespace Dbasic (the original can't be had): the streams
// that b4p opens files through, and Other, the runtime's string and bitmap helpers that b4p calls.
// Written from b4p's calls; compiled into the same program as b4pmain.cs.
namespace Dbasic
{
    public interface IEnhancedControl
    {
        void AddRunTimeEvent(string eventName, string subName);
    }

    public interface IStream
    {
        void Close();
    }

    public class CStreamReader : System.IO.StreamReader, IStream
    {
        public CStreamReader(string path, System.Text.Encoding encoding) : base(path, encoding)
        {
        }
    }

    public class CStreamWriter : System.IO.StreamWriter, IStream
    {
        public CStreamWriter(string path, bool append, System.Text.Encoding encoding) : base(path, append, encoding)
        {
        }
    }

    public class CStreamRandom : System.IO.FileStream, IStream
    {
        public CStreamRandom(string path, System.IO.FileMode mode, System.IO.FileAccess access) : base(path, mode, access)
        {
        }
    }

    public class CCompareNumbers
    {
    }

    public class Other
    {
        private b4p program;

        public Other(b4p program)
        {
            this.program = program;
        }

        public string SubString(string s, int start, int count)
        {
            return s.Substring(start, count);
        }

        // A new bitmap: a copy of an image, or the picture in the file a string names (relative to the program's folder).
        public System.Drawing.Bitmap GetBitmapFromString(object source)
        {
            if (source is System.Drawing.Image)
            {
                return new System.Drawing.Bitmap((System.Drawing.Image) source);
            }
            return new System.Drawing.Bitmap(System.IO.Path.Combine(program.b4pdir, (string) source));
        }

        // The bitmap embedded in the program under exactly this name.
        public System.Drawing.Bitmap GetBitmapFromResource(string name)
        {
            System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
            System.Drawing.Bitmap loaded = new System.Drawing.Bitmap(stream);
            System.Drawing.Bitmap copy = new System.Drawing.Bitmap(loaded);
            loaded.Dispose();
            stream.Close();
            return copy;
        }

        public string GetStringFromObject(object value)
        {
            return value == null ? "" : System.Convert.ToString(value, b4p.cul);
        }

        public string IsNumber(string value)
        {
            double number;
            return double.TryParse(value, System.Globalization.NumberStyles.Float, b4p.cul, out number) ? "true" : "false";
        }
    }
}
