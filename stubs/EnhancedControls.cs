// Stand-in for Basic4ppc's desktop runtime, namespace Dbasic.EnhancedControls (the original can't be had):
// CEnhancedObject, which finds b4p's objects and runs its subs, and the WinForms controls that b4p builds
// its form from. Event rule: AddEvents makes a control's events run the sub in b4p.htSubs named
// name + "_" + the event's name in lower case, where one exists.
namespace Dbasic.EnhancedControls
{
    /// <summary>
    /// CEnhancedObject is the hub that every control reaches through program.CEnhancedObject. Each
    /// control's AddEvents passes its name, and the handlers capture that name at that moment, so
    /// name must be set before AddEvents is called. RunSub finds the sub stored under that name and
    /// the lower-cased event name, calls it with any arguments as strings, and does nothing when no
    /// sub is stored. AddRunTimeEvent stores an existing sub under a new key. The form's drawing
    /// methods paint into its bitmaps and then invalidate it, so OnPaint redraws the background and
    /// then the keyed fore layer. ForeLayer creates that layer only once, filled with
    /// program.foreBrush.
    /// </summary>
    public class CEnhancedObject
    {
        private Dbasic.b4p program;
        public System.Collections.Hashtable htShemotAzamim = new System.Collections.Hashtable();

        public CEnhancedObject(Dbasic.b4p program)
        {
            this.program = program;
        }

        public object GetControlStringOrRef(string module, string name)
        {
            return program.htControls[("__" + module + "_" + name).ToLower(Dbasic.b4p.cul)];
        }

        // Hung on the events of a library object: runs the sub named after the object and its event.
        public void MetapelEruim(object sender, System.EventArgs e)
        {
            foreach (System.Reflection.EventInfo info in sender.GetType().GetEvents())
            {
                RunSub((string) htShemotAzamim[sender], info.Name);
            }
        }

        // From now on the event of the object under this name runs subName.
        public void AddRunTimeEvent(object control, string name, string eventName, string subName)
        {
            program.htSubs[name + "_" + eventName.ToLower(Dbasic.b4p.cul)] = program.htSubs[subName];
        }

        internal void RunSub(string name, string eventName, params object[] arguments)
        {
            System.Delegate sub = (System.Delegate) program.htSubs[name + "_" + eventName.ToLower(Dbasic.b4p.cul)];
            if (sub != null)
            {
                sub.DynamicInvoke(arguments);
            }
        }

        // The events every control has: Click, GotFocus, LostFocus and MouseDown(x, y).
        internal void AddEvents(System.Windows.Forms.Control control, string name)
        {
            control.Click += delegate { RunSub(name, "Click"); };
            control.GotFocus += delegate { RunSub(name, "GotFocus"); };
            control.LostFocus += delegate { RunSub(name, "LostFocus"); };
            control.MouseDown += delegate(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                RunSub(name, "MouseDown", e.X.ToString(Dbasic.b4p.cul), e.Y.ToString(Dbasic.b4p.cul));
            };
        }

        internal void RunSelectionChanged(System.Windows.Forms.ListControl list, string name)
        {
            RunSub(name, "SelectionChanged", list.SelectedIndex.ToString(Dbasic.b4p.cul), list.Text);
        }
    }

    // The form: a 240 x 320 client area painted from the background bitmap MyBitmap, then from the fore
    // layer, whose pixels of b4p.transColor let the background show through.
    public class CEnhancedForm : System.Windows.Forms.Form
    {
        internal Dbasic.b4p program;
        public string name;
        public System.Drawing.Bitmap MyBitmap = new System.Drawing.Bitmap(240, 320);
        public System.Drawing.Graphics graphics;
        public System.Drawing.Graphics foreGraphics;
        private System.Drawing.Bitmap foreBitmap;

        public CEnhancedForm(Dbasic.b4p program)
        {
            this.program = program;
            ClientSize = MyBitmap.Size;
            DoubleBuffered = true;
            graphics = System.Drawing.Graphics.FromImage(MyBitmap);
        }

        public bool ForeLayer
        {
            set
            {
                if (value && foreBitmap == null)
                {
                    foreBitmap = new System.Drawing.Bitmap(MyBitmap.Width, MyBitmap.Height);
                    foreGraphics = System.Drawing.Graphics.FromImage(foreBitmap);
                    foreGraphics.FillRectangle(program.foreBrush, 0, 0, foreBitmap.Width, foreBitmap.Height);
                }
            }
        }

        public void AddEvents()
        {
            program.CEnhancedObject.AddEvents(this, name);
        }

        public void show()
        {
            Show();
            program.shownForm = this;
            if (program.mainForm == null)
            {
                program.mainForm = this;
            }
        }

        // The image stretched over the corners (x1, y1) and (x2, y2), both inside it, as line's box.
        public void drawImage(System.Drawing.Graphics g, System.Drawing.Image image, int x1, int y1, int x2, int y2)
        {
            g.DrawImage(image, System.Drawing.Rectangle.FromLTRB(x1, y1, x2 + 1, y2 + 1));
            Invalidate();
        }

        public void line(System.Drawing.Graphics g, int x1, int y1, int x2, int y2, System.Drawing.Color color, bool box, bool fill)
        {
            if (box && fill)
            {
                g.FillRectangle(new System.Drawing.SolidBrush(color), x1, y1, x2 - x1 + 1, y2 - y1 + 1);
            }
            else if (box)
            {
                g.DrawRectangle(new System.Drawing.Pen(color), x1, y1, x2 - x1, y2 - y1);
            }
            else
            {
                g.DrawLine(new System.Drawing.Pen(color), x1, y1, x2, y2);
            }
            Invalidate();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.DrawImageUnscaled(MyBitmap, 0, 0);
            if (foreBitmap != null)
            {
                System.Drawing.Imaging.ImageAttributes keyed = new System.Drawing.Imaging.ImageAttributes();
                keyed.SetColorKey(program.transColor, program.transColor);
                e.Graphics.DrawImage(foreBitmap, new System.Drawing.Rectangle(System.Drawing.Point.Empty, foreBitmap.Size), 0, 0, foreBitmap.Width, foreBitmap.Height, System.Drawing.GraphicsUnit.Pixel, keyed);
            }
            base.OnPaint(e);
        }

        // Closing the main form ends the program. The banner loop runs outside Application.Run and does
        // not look at the form, so when the program's thread has not ended soon after, the process ends.
        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (this == program.mainForm)
            {
                program.CloseProgram();
                System.Threading.Thread watch = new System.Threading.Thread(EndUnlessProgramEnds);
                watch.IsBackground = true;
                watch.Start();
            }
        }

        private void EndUnlessProgramEnds()
        {
            if (!program.tdRunning.Join(3000))
            {
                System.Environment.Exit(0);
            }
        }
    }

    public class CEnhancedPanel : System.Windows.Forms.Panel
    {
        private Dbasic.b4p program;
        public string name;

        public CEnhancedPanel(Dbasic.b4p program)
        {
            this.program = program;
        }

        public void AddEvents()
        {
            program.CEnhancedObject.AddEvents(this, name);
        }
    }

    public class CEnhancedLabel : System.Windows.Forms.Label
    {
        public string name;

        public CEnhancedLabel(Dbasic.b4p program)
        {
        }
    }

    public class CEnhancedCheckBox : System.Windows.Forms.CheckBox
    {
        private Dbasic.b4p program;
        public string name;

        public CEnhancedCheckBox(Dbasic.b4p program)
        {
            this.program = program;
        }

        public void AddEvents()
        {
            program.CEnhancedObject.AddEvents(this, name);
        }
    }

    public class CEnhancedRadioBtn : System.Windows.Forms.RadioButton
    {
        private Dbasic.b4p program;
        public string name;

        public CEnhancedRadioBtn(Dbasic.b4p program)
        {
            this.program = program;
        }

        public void AddEvents()
        {
            program.CEnhancedObject.AddEvents(this, name);
        }
    }

    public class CEnhancedImage : System.Windows.Forms.PictureBox
    {
        private Dbasic.b4p program;
        public string name;

        public CEnhancedImage(Dbasic.b4p program)
        {
            this.program = program;
        }

        public string MyImageMode
        {
            set
            {
                SizeMode = value == "cCenterImage" ? System.Windows.Forms.PictureBoxSizeMode.CenterImage : System.Windows.Forms.PictureBoxSizeMode.Normal;
            }
        }

        public System.Drawing.Image MyBitmap
        {
            get
            {
                return Image;
            }
            set
            {
                Image = value;
            }
        }

        public void AddEvents()
        {
            program.CEnhancedObject.AddEvents(this, name);
        }
    }

    public class CEnhancedTextBox : System.Windows.Forms.TextBox
    {
        private Dbasic.b4p program;
        public string name;

        public CEnhancedTextBox(Dbasic.b4p program)
        {
            this.program = program;
        }

        public bool multiline
        {
            set
            {
                Multiline = value;
            }
        }

        public void AddEvents()
        {
            program.CEnhancedObject.AddEvents(this, name);
        }
    }

    public class CEnhancedListBox : System.Windows.Forms.ListBox
    {
        private Dbasic.b4p program;
        public string name;

        public CEnhancedListBox(Dbasic.b4p program)
        {
            this.program = program;
        }

        public void AddEvents()
        {
            program.CEnhancedObject.AddEvents(this, name);
            SelectedIndexChanged += delegate { program.CEnhancedObject.RunSelectionChanged(this, name); };
        }
    }

    // A button showing MyBitmap as its picture, stretched over it with imageMode "cStretchImage".
    public class CEnhancedImageButton : System.Windows.Forms.Button
    {
        private Dbasic.b4p program;
        public string name;
        public string imageMode;
        public bool Transparent;

        public CEnhancedImageButton(Dbasic.b4p program)
        {
            this.program = program;
        }

        public System.Drawing.Image MyBitmap
        {
            set
            {
                BackgroundImage = value;
                BackgroundImageLayout = imageMode == "cStretchImage" ? System.Windows.Forms.ImageLayout.Stretch : System.Windows.Forms.ImageLayout.Center;
            }
        }

        public void AddEvents()
        {
            program.CEnhancedObject.AddEvents(this, name);
        }
    }

    // A list-only combo box.
    public class CEnhancedCombo : System.Windows.Forms.ComboBox
    {
        private Dbasic.b4p program;
        public string name;

        public CEnhancedCombo(Dbasic.b4p program)
        {
            this.program = program;
            DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        }

        public void AddEvents()
        {
            program.CEnhancedObject.AddEvents(this, name);
            SelectedIndexChanged += delegate { program.CEnhancedObject.RunSelectionChanged(this, name); };
        }
    }
}
