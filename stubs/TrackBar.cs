// Stand-in for Basic4ppc's TrackBar library (the original can't be had): a WinForms TrackBar placed on
// a parent control, whose one event, ValueChanged, is raised with this object as its sender.
namespace TrackBar
{
    /// <summary>
    /// Wraps a WinForms TrackBar kept in bar rather than deriving from it: each property forwards
    /// to bar, and bar's ValueChanged is relayed with this wrapper as sender, checking for handlers
    /// at each change, so handlers added later still run.
    /// </summary>
    public class TrackBar
    {
        private System.Windows.Forms.TrackBar bar = new System.Windows.Forms.TrackBar();
        public event System.EventHandler ValueChanged;

        public TrackBar(object parent, int left, int top, int width, int height, bool vertical)
        {
            bar.AutoSize = false;
            bar.Orientation = vertical ? System.Windows.Forms.Orientation.Vertical : System.Windows.Forms.Orientation.Horizontal;
            bar.SetBounds(left, top, width, height);
            bar.ValueChanged += delegate(object sender, System.EventArgs e)
            {
                if (ValueChanged != null)
                {
                    ValueChanged(this, e);
                }
            };
            ((System.Windows.Forms.Control) parent).Controls.Add(bar);
        }

        public int Minimum
        {
            get
            {
                return bar.Minimum;
            }
            set
            {
                bar.Minimum = value;
            }
        }

        public int Maximum
        {
            get
            {
                return bar.Maximum;
            }
            set
            {
                bar.Maximum = value;
            }
        }

        public int TickFrequency
        {
            get
            {
                return bar.TickFrequency;
            }
            set
            {
                bar.TickFrequency = value;
            }
        }

        public int Value
        {
            get
            {
                return bar.Value;
            }
            set
            {
                bar.Value = value;
            }
        }

        public int Left
        {
            get
            {
                return bar.Left;
            }
            set
            {
                bar.Left = value;
            }
        }

        public int Top
        {
            get
            {
                return bar.Top;
            }
            set
            {
                bar.Top = value;
            }
        }

        public int Width
        {
            get
            {
                return bar.Width;
            }
            set
            {
                bar.Width = value;
            }
        }

        public int Height
        {
            get
            {
                return bar.Height;
            }
            set
            {
                bar.Height = value;
            }
        }

        public bool Visible
        {
            get
            {
                return bar.Visible;
            }
            set
            {
                bar.Visible = value;
            }
        }
    }
}
