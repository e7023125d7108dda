// Stand-in for Basic4ppc's ImageLib library (the original can't be had): rectangles, bitmaps and brushes
// around their System.Drawing values, and Drawer, which draws with System.Drawing on a form's
// background bitmap (or its fore layer) or on an image.
namespace ImageLib
{
    public class Rectangle
    {
        public System.Drawing.Rectangle Value;

        public Rectangle(int x, int y, int width, int height)
        {
            Value = new System.Drawing.Rectangle(x, y, width, height);
        }

        public int X
        {
            get
            {
                return Value.X;
            }
            set
            {
                Value.X = value;
            }
        }

        public int Y
        {
            get
            {
                return Value.Y;
            }
            set
            {
                Value.Y = value;
            }
        }

        public int Width
        {
            get
            {
                return Value.Width;
            }
            set
            {
                Value.Width = value;
            }
        }

        public int Height
        {
            get
            {
                return Value.Height;
            }
            set
            {
                Value.Height = value;
            }
        }
    }

    public class Bitmap
    {
        public System.Drawing.Bitmap Value;

        public Bitmap(int width, int height)
        {
            Value = new System.Drawing.Bitmap(width, height);
        }

        public int Width
        {
            get
            {
                return Value.Width;
            }
        }

        public int Height
        {
            get
            {
                return Value.Height;
            }
        }
    }

    public class Brush
    {
        private System.Drawing.SolidBrush brush;

        public Brush(System.Drawing.Color color)
        {
            brush = new System.Drawing.SolidBrush(color);
        }

        public System.Drawing.Color Color
        {
            get
            {
                return brush.Color;
            }
            set
            {
                brush.Color = value;
            }
        }

        public System.Drawing.Brush Value
        {
            get
            {
                return brush;
            }
        }
    }

    public class Drawer
    {
        private System.Windows.Forms.Form form;
        private System.Drawing.Graphics target;

        // Draws on the form's fore layer, or else on its background bitmap.
        public Drawer(System.Windows.Forms.Form form, bool foreLayer)
        {
            Dbasic.EnhancedControls.CEnhancedForm enhanced = (Dbasic.EnhancedControls.CEnhancedForm) form;
            this.form = form;
            target = foreLayer ? enhanced.foreGraphics : enhanced.graphics;
        }

        public Drawer(System.Drawing.Image image, System.Windows.Forms.Form form)
        {
            this.form = form;
            target = System.Drawing.Graphics.FromImage(image);
        }

        // The source part of the image, scaled into the destination. Transparent: the image's transparent
        // pixels let what is beneath show; otherwise every pixel is copied as it is.
        public void DrawImage1(System.Drawing.Image image, System.Drawing.Rectangle source, System.Drawing.Rectangle destination, bool transparent)
        {
            target.CompositingMode = transparent ? System.Drawing.Drawing2D.CompositingMode.SourceOver : System.Drawing.Drawing2D.CompositingMode.SourceCopy;
            target.DrawImage(image, destination, source, System.Drawing.GraphicsUnit.Pixel);
        }

        public void Refresh(System.Drawing.Rectangle area)
        {
            form.Invalidate(area);
        }

        public void FillRectangle(System.Drawing.Brush brush, int x, int y, int width, int height)
        {
            target.FillRectangle(brush, x, y, width, height);
        }

        public void FillEllipse(System.Drawing.Brush brush, System.Drawing.Rectangle area)
        {
            target.FillEllipse(brush, area);
        }
    }
}
