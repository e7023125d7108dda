/*
 * Runs a scrolling LED banner. The constructor builds the controls, resets the string globals and
 * runs the start-up sub, which loads a glyph table from Fuente.clb, settings from Config.cfg and
 * phrases from Frases.txt, sizes the layout to the screen and renders 64 LED-strip bitmaps.
 * __main_inicio then repeats __main_mensaje, which turns the message into two-digit strip codes,
 * paints rows of strips at the bottom of the form and has __main_paso scroll the picture up. This
 * goes on until a mouse-down sets var__main_cerrar to "1" and the options appear. OK saves
 * Config.cfg, rebuilds the bitmaps and restarts the loop.
 */
namespace Dbasic
{
    /// <summary>
    /// Holds all program state as fields: controls and helper objects named __main_*, string
    /// globals named var__main_*, and three Hashtables mapping names to subs, controls and open
    /// streams. Numeric globals are kept as en-US strings and parsed on every use, with an empty
    /// string read as 0. Every __main_ sub returns a string (always "" here), catches its own
    /// exceptions and hands them to ShowError, so a failure inside one sub does not unwind the sub
    /// that called it.
    /// </summary>
    public class b4p
    {
        /// <summary>
        /// Fixed en-US culture with user overrides turned off. Every numeric ToString and
        /// double.Parse on the string globals goes through it, so a value written as "0.5" is read
        /// back as 0.5 whatever decimal separator the device's regional settings use.
        /// </summary>
        public static System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US", false);
        /// <summary>
        /// Checked for null before closing. Where it is null, the exit paths in this class call
        /// CloseProgram directly instead of closing the form.
        /// </summary>
        public Dbasic.EnhancedControls.CEnhancedForm mainForm;
        /// <summary>
        /// Passed to Application.Run when start-up returns, but only if it is not null.
        /// CloseProgram sets it to null.
        /// </summary>
        public Dbasic.EnhancedControls.CEnhancedForm shownForm;
        public Dbasic.EnhancedControls.CEnhancedObject CEnhancedObject;
        /// <summary>
        /// Delegate shapes for the subs stored in htSubs, by argument count. Every sub takes and
        /// returns strings. This class registers only del0 and del2 subs.
        /// </summary>
        public delegate string del0();
        public delegate string del1(string a);
        public delegate string del2(string a, string b);
        public delegate string del3(string a, string b, string c);
        public System.Collections.CaseInsensitiveComparer caseNotCompare;
        public System.Collections.Comparer caseCompare;
        public CCompareNumbers numbersCompare;
        /// <summary>
        /// Set by CloseProgram and by a No answer in ShowError. Once it is set, ShowError returns
        /// true at once without showing another dialog box.
        /// </summary>
        public bool quitFlag;
        /// <summary>
        /// Both start as Violet and are replaced in __main_app_start with ARGB -16711423. That
        /// value is 0xFF010101, an opaque (1,1,1), the same colour __main_bok_click paints across
        /// the screen.
        /// </summary>
        public System.Drawing.Color transColor = System.Drawing.Color.Violet;
        public System.Drawing.SolidBrush foreBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Violet);
        /// <summary>
        /// Maps each sub name to a delegate wrapping that sub. It is filled by initialize, keyed by
        /// the same names the subs pass to ShowError.
        /// </summary>
        public System.Collections.Hashtable htSubs = new System.Collections.Hashtable();
        /// <summary>
        /// Name-to-object registry of every control, helper and list created here. CloseProgram
        /// walks it to close forms, stop timers and dispose objects, and ShowError walks it to
        /// pause running timers.
        /// </summary>
        public System.Collections.Hashtable htControls = new System.Collections.Hashtable();
        public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
        public string sender = "";
        /// <summary>
        /// Open file streams by key. This class uses only the key "_main_c1" and closes and removes
        /// it after each use. That step is required because Hashtable.Add throws if the key is
        /// still present when the next file is opened.
        /// </summary>
        public System.Collections.Hashtable htStreams = new System.Collections.Hashtable();
        private System.Random rnd = new System.Random();
        private Other Other;
        /// <summary>
        /// Snapshot of __main_app_start's twenty locals. The sub's error handler writes it, and the
        /// sub reads it back when it is re-entered.
        /// </summary>
        private string[] localVars;
        public string dateFormat;
        public string timeFormat;
        /// <summary>
        /// Folder the program runs from, worked out from the assembly's CodeBase in the
        /// constructor. Every data file (Data.dat, Fuente.clb, Config.cfg, Frases.txt) is looked up
        /// here with Path.Combine.
        /// </summary>
        public string b4pdir;
        /// <summary>
        /// Holds the string "true" or "false". "true" selects the device paths: full screen, a
        /// layout sized to the primary screen, and reading and restoring the motion-sensor registry
        /// value.
        /// </summary>
        private string cPPC;
        /// <summary>
        /// Thread that ran the constructor, captured before any sub starts.
        /// </summary>
        public System.Threading.Thread tdRunning;
        /// <summary>
        /// Exception that sent __main_app_start down its resume path, kept after the sub calls
        /// itself again.
        /// </summary>
        public System.Exception lastError;
        private string[] var__main_args;
        private Dbasic.EnhancedControls.CEnhancedForm __main_f;
        private Dbasic.EnhancedControls.CEnhancedPanel __main_panel2;
        private Dbasic.EnhancedControls.CEnhancedLabel __main_lvel;
        private Dbasic.EnhancedControls.CEnhancedCheckBox __main_invert;
        private Dbasic.EnhancedControls.CEnhancedRadioBtn __main_mode2;
        private Dbasic.EnhancedControls.CEnhancedRadioBtn __main_mode1;
        private Dbasic.EnhancedControls.CEnhancedPanel __main_panel;
        private Dbasic.EnhancedControls.CEnhancedLabel __main_lb;
        private Dbasic.EnhancedControls.CEnhancedLabel __main_lg;
        private Dbasic.EnhancedControls.CEnhancedLabel __main_lr;
        private Dbasic.EnhancedControls.CEnhancedImage __main_image36;
        private Dbasic.EnhancedControls.CEnhancedTextBox __main_t2;
        private Dbasic.EnhancedControls.CEnhancedTextBox __main_t1;
        private Dbasic.EnhancedControls.CEnhancedListBox __main_listafrases;
        private Dbasic.EnhancedControls.CEnhancedImageButton __main_frases;
        private Dbasic.EnhancedControls.CEnhancedCheckBox __main_convm;
        private Dbasic.EnhancedControls.CEnhancedImageButton __main_teclado;
        private Dbasic.EnhancedControls.CEnhancedLabel __main_lcolor;
        private Dbasic.EnhancedControls.CEnhancedCombo __main_cbcolor;
        private Dbasic.EnhancedControls.CEnhancedLabel __main_lmensaje;
        private Dbasic.EnhancedControls.CEnhancedImageButton __main_bsalir;
        private Dbasic.EnhancedControls.CEnhancedImageButton __main_bok;
        private Dbasic.EnhancedControls.CEnhancedTextBox __main_mens;
        /// <summary>
        /// __main_touchy holds one image in slot 0, drawn behind the options screen. __main_leds
        /// holds the 64 pre-rendered 60x10 LED-strip bitmaps, indexed by the two-digit codes in the
        /// message bit string.
        /// </summary>
        private System.Collections.ArrayList __main_touchy;
        private System.Collections.ArrayList __main_leds;
        /// <summary>
        /// __main_ro2 and __main_rd2 are the source and destination of the scroll copy in
        /// __main_paso. __main_ro and __main_rd are reused both for the strip draws in
        /// __main_mensaje and for the copy back onto the form.
        /// </summary>
        private ImageLib.Rectangle __main_ro2;
        private ImageLib.Bitmap __main_bml;
        private ImageLib.Bitmap __main_bm;
        private TrackBar.TrackBar __main_colr;
        private ImageLib.Brush __main_pengris;
        private TrackBar.TrackBar __main_cbvel;
        private Registry.Registry __main_reg;
        private FormLib.FormLib __main_flib;
        private ImageLib.Drawer __main_drawer;
        private ImageLib.Rectangle __main_rd;
        private BinaryFile.BinaryFile __main_bin;
        private ImageLib.Rectangle __main_ro;
        private System.Hardware __main_hard;
        private TabControl.TabControl __main_tab;
        private ImageLib.Brush __main_pen;
        private ImageLib.Drawer __main_drawer2;
        private TrackBar.TrackBar __main_colb;
        private ImageLib.Drawer __main_drawer3;
        private TrackBar.TrackBar __main_colg;
        private ImageLib.Rectangle __main_rd3;
        private ImageLib.Rectangle __main_rd2;
        /// <summary>
        /// Glyph table indexed by character code. It has 65536 slots, one per UTF-16 value, and is
        /// filled for codes 32 to 255 from Fuente.clb. Each entry is a string of digits read two at
        /// a time as LED-strip codes. Slots never filled stay null and are treated as empty.
        /// </summary>
        private string[] var__main_car;
        /// <summary>
        /// Screen width in pixels, stored as a string. Most layout sizes are a design value times
        /// ancho/480, so a width of 240 halves every design value.
        /// </summary>
        private string var__main_ancho = "";
        /// <summary>
        /// Width of one strip bitmap on screen, ancho/8, because eight strips side by side fill a
        /// row.
        /// </summary>
        private string var__main_a8 = "";
        /// <summary>
        /// Scratch copy of the glyph for the character being converted in __main_mensaje.
        /// </summary>
        private string var__main_letra = "";
        /// <summary>
        /// Usable height in pixels. On the desktop path 372 minus 52 gives 320; on the device it is
        /// the full screen height.
        /// </summary>
        private string var__main_alto = "";
        /// <summary>
        /// Number of LED rows stacked down the screen. h8 = alto/li is the height of one drawn row.
        /// </summary>
        private string var__main_li = "";
        /// <summary>
        /// Stop flag shared by the display loops. "1", set on mouse-down, makes __main_mensaje
        /// break and ends __main_inicio's loop. "0", set by OK, lets them run.
        /// </summary>
        private string var__main_cerrar = "";
        /// <summary>
        /// "-1" means the motion-sensor setting was left alone; "1" means start-up turned it off
        /// and the exit button must turn it back on.
        /// </summary>
        private string var__main_orientacion = "";
        /// <summary>
        /// Current LED colour packed as red*65536 + green*256 + blue, stored as a decimal string.
        /// </summary>
        private string var__main_colorled = "";
        /// <summary>
        /// Height of one LED row on screen, alto/li. For example, 320/64 = 5.
        /// </summary>
        private string var__main_h8 = "";
        /// <summary>
        /// Nonzero only while __main_app_start is being re-entered after an error. 1 means restore
        /// the saved locals and skip the setup block.
        /// </summary>
        private int err__main_app_start;
        /// <summary>
        /// Starts the whole program. It works out b4pdir and cPPC, runs initialize, _globals and
        /// __main_app_start in that order, then runs shownForm's message loop. Any exception
        /// escaping these steps ends in one "Error loading program" message box, after which the
        /// constructor returns.
        /// </summary>
        public b4p(string[] args)
        {
            try
            {
                // CEnhancedObject and Other must exist before initialize, which already calls
                // Other.GetBitmapFromResource for the button images.
                CEnhancedObject = new Dbasic.EnhancedControls.CEnhancedObject(this);
                this.Other = new Other(this);
                dateFormat = "MM/dd/yyyy";
                timeFormat = "HH:mm";
                tdRunning = System.Threading.Thread.CurrentThread;
                // CodeBase is a URI, so its directory still carries a "file:" prefix, which the
                // branches below strip.
                b4pdir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                // cPPC defaults to "true" and is cleared below only when the path prefix and the
                // platform show a desktop run.
                cPPC = "true";
                // With the "file:\" form, six characters are removed, and cPPC stays "true" only
                // when the platform is Windows CE.
                if (b4pdir.StartsWith("file:\\"))
                {
                    b4pdir = b4pdir.Remove(0, 6);
                    if (System.Environment.OSVersion.Platform != System.PlatformID.WinCE)
                    {
                        cPPC = "false";
                    }
                }
                else if (b4pdir.StartsWith("file:/"))
                {
                    // The "file:/" form loses five characters, keeping the leading slash, and is
                    // always treated as desktop.
                    b4pdir = b4pdir.Remove(0, 5);
                    cPPC = "false";
                }
                
                var__main_args = args;
                // The order matters. initialize creates the controls and the __main_touchy and
                // __main_leds lists that start-up fills. _globals must run before start-up so
                // var__main_car exists when Fuente.clb is loaded.
                initialize();
                _globals();
                __main_app_start();
                // __main_app_start returns only after __main_inicio's display loop ends, so this
                // message loop starts late. Until then, Application.DoEvents inside __main_mensaje
                // keeps the form responding.
                if (shownForm != null)
                {
                    System.Windows.Forms.Application.Run(shownForm);
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Error loading program.\n" + e.Message, "Basic4ppc", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Attaches a sub to an event of a named object. An object implementing IEnhancedControl
        /// takes the event itself. Anything else, including a name missing from htControls (a null
        /// lookup), goes to CEnhancedObject together with the name.
        /// </summary>
        private void AddRuntimeEvent(string name, string eventName, string subName)
        {
            if (htControls[name] is IEnhancedControl)
            {
                ((IEnhancedControl) htControls[name]).AddRunTimeEvent(eventName,subName);
            }
            else
            {
                CEnhancedObject.AddRunTimeEvent(htControls[name],name,eventName,subName);
            }
        }
        /// <summary>
        /// Equality in which an empty string and "0" match in either order: ("", "0") and ("0", "")
        /// both give true. Every other pair uses ordinary string equality, so "0" and "0.0" still
        /// differ.
        /// </summary>
        public bool CompareEqual(string lSide, string rSide)
        {
            if (lSide == "" && rSide == "0" || lSide == "0" && rSide == "")
            {
                return true;
            }
            return lSide == rSide;
        }
        /// <summary>
        /// One-sided form: only an empty left side matches a right side of "0". The display loops
        /// rely on it, since var__main_cerrar = "" counts as "0". Start-up relies on it too, so an
        /// empty mode line in Config.cfg selects __main_mode1.
        /// </summary>
        public bool LCompareEqual(string lSide, string rSide)
        {
            if (lSide == "" && rSide == "0")
            {
                return true;
            }
            return lSide == rSide;
        }
        /// <summary>
        /// Mirror of LCompareEqual: only the pair ("0", "") gets the extra match.
        /// </summary>
        public bool RCompareEqual(string lSide, string rSide)
        {
            if (lSide == "0" && rSide == "")
            {
                return true;
            }
            return lSide == rSide;
        }
        /// <summary>
        /// Reports an exception from the named sub and asks whether to continue. Running timers are
        /// paused while the box is open. Yes restarts exactly those timers and returns false. No
        /// sets quitFlag, closes mainForm if there is one and returns true, leaving the timers
        /// stopped. Once quitFlag is set, it returns true with no box.
        /// </summary>
        public bool ShowError(System.Exception ex, string subName)
        {
            // Resets the cursor first, because a sub such as __main_cargacolor may have left the
            // wait cursor showing when it failed.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            if (quitFlag)
            {
                return true;
            }
            // Only timers that were running are collected. Timers the program had already turned
            // off therefore stay off after a Yes answer.
            System.Collections.ArrayList toregister = new System.Collections.ArrayList();
            foreach (System.Collections.DictionaryEntry dictEntry in htControls)
            {
                var aValue = dictEntry.Value;
                if ((aValue is System.Windows.Forms.Timer) && ((System.Windows.Forms.Timer) aValue).Enabled)
                {
                    ((System.Windows.Forms.Timer) aValue).Enabled = false;
                    toregister.Add(aValue);
                }
            }
            // Yes is the default button, and the box names the failing sub and the exception
            // message.
            if (System.Windows.Forms.MessageBox.Show(("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?"), "Basic4ppc", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
            {
                quitFlag = true;
                if (mainForm != null)
                {
                    mainForm.Close();
                }
                return true;
            }
            foreach (System.Windows.Forms.Timer tm in toregister)
            {
                tm.Enabled = true;
            }
            return false;
        }
        /// <summary>
        /// Tears down all program state. It sets quitFlag, drops shownForm and clears
        /// htShemotAzamim. It then closes every open stream and, for each entry in htControls,
        /// closes forms other than mainForm, stops timers and disposes anything IDisposable.
        /// Finally it clears both tables.
        /// </summary>
        public void CloseProgram()
        {
            quitFlag = true;
            shownForm = null;
            if (CEnhancedObject.htShemotAzamim != null)
            {
                CEnhancedObject.htShemotAzamim.Clear();
            }
            // Streams are closed before controls are disposed. htStreams is cleared afterwards so
            // a later Add of "_main_c1" cannot collide with a stale entry.
            foreach (System.Collections.DictionaryEntry dictEntry in htStreams)
            {
                ((IStream) dictEntry.Value).Close();
            }
            htStreams.Clear();
            foreach (System.Collections.DictionaryEntry dictEntry in htControls)
            {
                var aValue = dictEntry.Value;
                // mainForm is skipped here. The exit paths either close mainForm themselves or,
                // when it is null, call this method.
                if ((aValue is Dbasic.EnhancedControls.CEnhancedForm) && aValue != mainForm)
                {
                    ((Dbasic.EnhancedControls.CEnhancedForm) aValue).Close();
                }
                else if (aValue is System.Windows.Forms.Timer)
                {
                    ((System.Windows.Forms.Timer) aValue).Enabled = false;
                }
                // Dispose exceptions are swallowed so one object that fails cannot stop the rest
                // being released. Closed forms and stopped timers also reach this Dispose step.
                try
                {
                    if (aValue != null && aValue is System.IDisposable)
                    {
                        ((System.IDisposable) aValue).Dispose();
                    }
                }
                catch
                {
                }
            }
            htControls.Clear();
            // Forces a garbage collection after the tables are cleared, as the stream-closing
            // steps elsewhere in this class also do.
            System.GC.Collect();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Entry point. All work, including the message loop, happens inside the b4p constructor.
        /// </summary>
        private static void Main(string[] args)
        {
            new b4p(args);
        }
        /// <summary>
        /// Resets the var__main_* globals to their start values and allocates the glyph table. It
        /// must run before __main_app_start, which writes into var__main_car.
        /// </summary>
        private string _globals()
        {
            var__main_letra = "";
            var__main_cerrar = "0";
            var__main_ancho = "240";
            var__main_alto = "372";
            var__main_li = "64";
            // 65536 slots so that any char value of the message can index the table directly
            // without a range check.
            var__main_car = new string[65536];
            // "-1" as a string marks the motion-sensor setting as unchanged until start-up reads
            // the registry.
            var__main_orientacion = (-1).ToString(cul);
            var__main_a8 = "0";
            var__main_h8 = "0";
            // Default colour: 8379724 = 127*65536 + 221*256 + 76, that is red 127, green 221, blue
            // 76. __main_colorines assigns the same value for combo entry 1.
            var__main_colorled = "8379724";
            return "";
        }
        /// <summary>
        /// Form mouse-down handler. Setting var__main_cerrar to "1" makes __main_mensaje break
        /// after its current step and ends __main_inicio's loop, which then shows the options. The
        /// coordinates are not used.
        /// </summary>
        private string __main_f_mousedown(string var__main_x, string var__main_y)
        {
            try
            {
                var__main_cerrar = "1";
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_f_mousedown");
                return "";
            }
        }
        /// <summary>
        /// While the colour combo has focus, it is moved over its label, widened by the label's
        /// width and brought to the front. __main_cbcolor_lostfocus undoes exactly this, so the two
        /// must change together or the width drifts with each focus cycle.
        /// </summary>
        private string __main_cbcolor_gotfocus()
        {
            try
            {
                __main_cbcolor.Left = 0;
                __main_cbcolor.Width = __main_cbcolor.Width + __main_lcolor.Width;
                __main_cbcolor.BringToFront();
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_cbcolor_gotfocus");
                return "";
            }
        }
        /// <summary>
        /// Plays the current message once. It builds a string of two-digit LED-strip codes from the
        /// glyph table and pads it to a whole number of scroll steps. For each step it paints speed
        /// rows of eight strip bitmaps at the bottom of the form and calls __main_paso to shift the
        /// picture up. It stops early when var__main_cerrar becomes "1", then records the elapsed
        /// seconds.
        /// </summary>
        private string __main_mensaje()
        {
            string textLength = "";
            string bitsLength = "";
            string led3 = "";
            string startSeconds = "";
            string text = "";
            string rowOffset = "";
            string charIndex = "";
            string padIndex = "";
            string glyph = "";
            string position = "";
            string led7 = "";
            string bits = "";
            string led4 = "";
            string row = "";
            string led6 = "";
            string led5 = "";
            string led0 = "";
            string speed = "";
            string led2 = "";
            string led1 = "";
            try
            {
                // speed is the track bar value, 1 to 10: the number of LED rows painted and
                // scrolled per step.
                speed = __main_cbvel.Value.ToString(cul);
                // One leading and eight trailing spaces, so the message scrolls in and out with
                // blank glyphs around it.
                text = " " + __main_mens.Text + "        ";
                // Three specific characters are mapped to codes 127, 128 and 129, and the text
                // emoticons below to single codes 140 to 159. Each then becomes one index into
                // var__main_car.
                text = text.Replace(((char) 8356).ToString(cul), ((char) 127).ToString(cul));
                text = text.Replace(((char) 8359).ToString(cul), ((char) 128).ToString(cul));
                text = text.Replace(((char) 8364).ToString(cul), ((char) 129).ToString(cul));
                // The replacements run in this order and are case-sensitive. ":-P" is replaced but
                // ":-p" is not, and the two-character sequences such as "XD" are matched only
                // where a longer sequence has not already consumed those characters.
                text = text.Replace(":-)", ((char) 140).ToString(cul));
                text = text.Replace(":-(", ((char) 141).ToString(cul));
                text = text.Replace(":-D", ((char) 142).ToString(cul));
                text = text.Replace(":-P", ((char) 143).ToString(cul));
                text = text.Replace(":'(", ((char) 144).ToString(cul));
                text = text.Replace(":-O", ((char) 145).ToString(cul));
                text = text.Replace(":-X", ((char) 146).ToString(cul));
                text = text.Replace(";-)", ((char) 147).ToString(cul));
                text = text.Replace("8-)", ((char) 148).ToString(cul));
                text = text.Replace("O:)", ((char) 149).ToString(cul));
                text = text.Replace(":-/", ((char) 150).ToString(cul));
                text = text.Replace(":-B", ((char) 151).ToString(cul));
                text = text.Replace(":*", ((char) 152).ToString(cul));
                text = text.Replace("><", ((char) 153).ToString(cul));
                text = text.Replace("XD", ((char) 154).ToString(cul));
                text = text.Replace("o0o", ((char) 155).ToString(cul));
                text = text.Replace("<3", ((char) 156).ToString(cul));
                text = text.Replace("^^", ((char) 157).ToString(cul));
                text = text.Replace("XP", ((char) 158).ToString(cul));
                text = text.Replace(":')", ((char) 159).ToString(cul));
                // Upper-casing runs after the emoticon step. For example, "xd" typed in lower case
                // becomes the two letters "XD", not the emoticon glyph.
                if (__main_convm.Checked)
                {
                    text = text.ToUpper(cul);
                }
                // The loop counter is kept both as a double (index0) and as a string (charIndex),
                // and the string copy is what indexes the text. The loop visits 0 to Length-1.
                textLength = text.Length.ToString(cul);
                charIndex = ((0).ToString(cul));
                double step0 = 1;
                double limit0 = ((textLength == "" ? 0 : double.Parse(textLength, cul)) - step0);
                double index0 = (charIndex == "" ? 0 : double.Parse(charIndex, cul));
                for (; ((step0 > 0) && (index0 <= limit0)) || ((step0 < 0) && (index0 >= limit0)); index0 += step0)
                {
                    // A null slot, meaning any character outside 32..255 or one never loaded,
                    // becomes an empty glyph. That character then contributes only the 16 zeros of
                    // padding.
                    glyph = var__main_car[text[(int) (((charIndex == "") ? 0 : double.Parse(charIndex, cul)))]];
                    var__main_letra = (glyph == null) ? "" : (glyph);
                    // Commas in a glyph line are dropped. Each character is then followed by 16
                    // zeros, one blank row of eight strips.
                    bits += var__main_letra.Replace(",", "");
                    bits += "0000000000000000";
                    charIndex = (((index0) + step0).ToString(cul));
                }
                bitsLength = bits.Length.ToString(cul);
                padIndex = ((1).ToString(cul));
                double step1 = 1;
                // Pads with blank 16-digit rows so the length lines up with steps of speed*16
                // digits. Example with speed 4: 160 digits leave 160 mod 64 = 32, the limit is
                // (64-32)/16 = 2, and two rows are added, giving 192. A length that is already a
                // multiple of 64 gets limit 4 and a full blank step.
                double limit1 = (((((speed == "" ? 0 : double.Parse(speed, cul)) * 16) - ((bitsLength == "" ? 0 : double.Parse(bitsLength, cul)) % ((speed == "" ? 0 : double.Parse(speed, cul)) * 16))) / 16));
                double index1 = (padIndex == "" ? 0 : double.Parse(padIndex, cul));
                for (; ((step1 > 0) && (index1 <= limit1)) || ((step1 < 0) && (index1 >= limit1)); index1 += step1)
                {
                    bits += "0000000000000000";
                    padIndex = (((index1) + step1).ToString(cul));
                }
                bitsLength = bits.Length.ToString(cul);
                // Seconds into the current hour when playback starts, used for the timing at the
                // end.
                startSeconds = ((System.DateTime.Now.Minute * 60 + System.DateTime.Now.Second).ToString(cul));
                position = ((0).ToString(cul));
                // Each step consumes speed rows of 16 digits. For example, speed 4 moves position
                // by 64 digits per step.
                double step2 = ((16 * (speed == "" ? 0 : double.Parse(speed, cul))));
                double limit2 = ((bitsLength == "" ? 0 : double.Parse(bitsLength, cul)) - 1);
                double index2 = (position == "" ? 0 : double.Parse(position, cul));
                for (; ((step2 > 0) && (index2 <= limit2)) || ((step2 < 0) && (index2 >= limit2)); index2 += step2)
                {
                    // __main_paso resizes __main_ro and __main_rd, so each step resets them. The
                    // source is the full 60x10 strip bitmap and the destination is one a8 by h8
                    // cell.
                    __main_ro.Width = 60;
                    __main_ro.Height = 10;
                    __main_rd.Width = (int) ((var__main_a8 == "" ? 0 : double.Parse(var__main_a8, cul)));
                    __main_rd.Height = (int) ((var__main_h8 == "" ? 0 : double.Parse(var__main_h8, cul)));
                    row = ((1).ToString(cul));
                    double step3 = 1;
                    double limit3 = (speed == "" ? 0 : double.Parse(speed, cul));
                    double index3 = (row == "" ? 0 : double.Parse(row, cul));
                    for (; ((step3 > 0) && (index3 <= limit3)) || ((step3 < 0) && (index3 >= limit3)); index3 += step3)
                    {
                        // Each row starts 16 digits after the previous one. Its eight two-digit
                        // codes select the bitmaps drawn at x = 0, a8, 2*a8 and so on up to 7*a8.
                        rowOffset = ((((((row == "") ? 0 : double.Parse(row, cul)) - 1)) * 16).ToString(cul));
                        // Each call takes the two-digit code at position + rowOffset + 2k. The
                        // code is parsed as a number and used as an index into __main_leds, so it
                        // must lie between 00 and 63.
                        led0 = this.Other.SubString(bits, (int) (((position == "") ? 0 : double.Parse(position, cul)) + ((rowOffset == "") ? 0 : double.Parse(rowOffset, cul))), 2);
                        led1 = this.Other.SubString(bits, (int) (((position == "") ? 0 : double.Parse(position, cul)) + ((rowOffset == "") ? 0 : double.Parse(rowOffset, cul)) + 2), 2);
                        led2 = this.Other.SubString(bits, (int) (((position == "") ? 0 : double.Parse(position, cul)) + ((rowOffset == "") ? 0 : double.Parse(rowOffset, cul)) + 4), 2);
                        led3 = this.Other.SubString(bits, (int) (((position == "") ? 0 : double.Parse(position, cul)) + ((rowOffset == "") ? 0 : double.Parse(rowOffset, cul)) + 6), 2);
                        led4 = this.Other.SubString(bits, (int) (((position == "") ? 0 : double.Parse(position, cul)) + ((rowOffset == "") ? 0 : double.Parse(rowOffset, cul)) + 8), 2);
                        led5 = this.Other.SubString(bits, (int) (((position == "") ? 0 : double.Parse(position, cul)) + ((rowOffset == "") ? 0 : double.Parse(rowOffset, cul)) + 10), 2);
                        led6 = this.Other.SubString(bits, (int) (((position == "") ? 0 : double.Parse(position, cul)) + ((rowOffset == "") ? 0 : double.Parse(rowOffset, cul)) + 12), 2);
                        led7 = this.Other.SubString(bits, (int) (((position == "") ? 0 : double.Parse(position, cul)) + ((rowOffset == "") ? 0 : double.Parse(rowOffset, cul)) + 14), 2);
                        __main_rd.X = 0;
                        // Row 1 lands highest and row speed lowest, at Y = alto - h8*(speed - row
                        // + 1). Example: alto 320, h8 5 and speed 4 give Y 300 for row 1 and 315
                        // for row 4, filling the bottom 20 pixels.
                        __main_rd.Y = (int) (((var__main_alto == "") ? 0 : double.Parse(var__main_alto, cul)) - ((var__main_h8 == "") ? 0 : double.Parse(var__main_h8, cul)) * (((speed == "") ? 0 : double.Parse(speed, cul)) - ((row == "") ? 0 : double.Parse(row, cul)) + 1));
                        __main_drawer.DrawImage1(((System.Drawing.Image) (__main_leds[(int) ((led0 == "" ? 0 : double.Parse(led0, cul)))])), __main_ro.Value, __main_rd.Value, true);
                        // Each cell is refreshed right after it is drawn, so it reaches the screen
                        // before the next strip is painted.
                        __main_drawer.Refresh(__main_rd.Value);
                        __main_rd.X = (int) ((var__main_a8 == "" ? 0 : double.Parse(var__main_a8, cul)) * 1);
                        __main_drawer.DrawImage1(((System.Drawing.Image) (__main_leds[(int) ((led1 == "" ? 0 : double.Parse(led1, cul)))])), __main_ro.Value, __main_rd.Value, true);
                        __main_drawer.Refresh(__main_rd.Value);
                        __main_rd.X = (int) ((var__main_a8 == "" ? 0 : double.Parse(var__main_a8, cul)) * 2);
                        __main_drawer.DrawImage1(((System.Drawing.Image) (__main_leds[(int) ((led2 == "" ? 0 : double.Parse(led2, cul)))])), __main_ro.Value, __main_rd.Value, true);
                        __main_drawer.Refresh(__main_rd.Value);
                        __main_rd.X = (int) ((var__main_a8 == "" ? 0 : double.Parse(var__main_a8, cul)) * 3);
                        __main_drawer.DrawImage1(((System.Drawing.Image) (__main_leds[(int) ((led3 == "" ? 0 : double.Parse(led3, cul)))])), __main_ro.Value, __main_rd.Value, true);
                        __main_drawer.Refresh(__main_rd.Value);
                        __main_rd.X = (int) ((var__main_a8 == "" ? 0 : double.Parse(var__main_a8, cul)) * 4);
                        __main_drawer.DrawImage1(((System.Drawing.Image) (__main_leds[(int) ((led4 == "" ? 0 : double.Parse(led4, cul)))])), __main_ro.Value, __main_rd.Value, true);
                        __main_drawer.Refresh(__main_rd.Value);
                        __main_rd.X = (int) ((var__main_a8 == "" ? 0 : double.Parse(var__main_a8, cul)) * 5);
                        __main_drawer.DrawImage1(((System.Drawing.Image) (__main_leds[(int) ((led5 == "" ? 0 : double.Parse(led5, cul)))])), __main_ro.Value, __main_rd.Value, true);
                        __main_drawer.Refresh(__main_rd.Value);
                        __main_rd.X = (int) ((var__main_a8 == "" ? 0 : double.Parse(var__main_a8, cul)) * 6);
                        __main_drawer.DrawImage1(((System.Drawing.Image) (__main_leds[(int) ((led6 == "" ? 0 : double.Parse(led6, cul)))])), __main_ro.Value, __main_rd.Value, true);
                        __main_drawer.Refresh(__main_rd.Value);
                        __main_rd.X = (int) ((var__main_a8 == "" ? 0 : double.Parse(var__main_a8, cul)) * 7);
                        __main_drawer.DrawImage1(((System.Drawing.Image) (__main_leds[(int) ((led7 == "" ? 0 : double.Parse(led7, cul)))])), __main_ro.Value, __main_rd.Value, true);
                        __main_drawer.Refresh(__main_rd.Value);
                        row = (((index3) + step3).ToString(cul));
                    }
                    // Pumps pending window messages once per step. This is how the mouse-down that
                    // sets var__main_cerrar gets delivered while the loop is running.
                    System.Windows.Forms.Application.DoEvents();
                    // Only the exact string "1" stops the loop. The check comes before
                    // __main_paso, so the rows of the last step are left unscrolled.
                    if (LCompareEqual(var__main_cerrar, ((1).ToString(cul))))
                    {
                        break;
                    }
                    // Scrolls the form up by speed rows, making room at the bottom for the next
                    // step's rows.
                    __main_paso();
                    position = (((index2 + step2).ToString(cul)));
                }
                // Elapsed seconds since startSeconds. __main_t1 starts at "100" and keeps the
                // smallest duration seen; both boxes are hidden.
                __main_t2.Text = (((System.DateTime.Now.Minute * 60 + System.DateTime.Now.Second) - ((startSeconds == "" ? 0 : double.Parse(startSeconds, cul)))).ToString(cul));
                if ((double.Parse(__main_t2.Text, cul) < double.Parse(__main_t1.Text, cul)))
                {
                    __main_t1.Text = (__main_t2.Text);
                }
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_mensaje");
                return "";
            }
        }
        /// <summary>
        /// Restores the layout changed by __main_cbcolor_gotfocus: back to the right of the label
        /// and narrowed by the label's width.
        /// </summary>
        private string __main_cbcolor_lostfocus()
        {
            try
            {
                __main_cbcolor.Left = __main_lcolor.Width;
                __main_cbcolor.Width = __main_cbcolor.Width - __main_lcolor.Width;
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_cbcolor_lostfocus");
                return "";
            }
        }
        /// <summary>
        /// Copies the chosen phrase into the message box and hides the list again. var__main_index
        /// is the selected position as a string, and an empty string reads as item 0.
        /// </summary>
        private string __main_listafrases_selectionchanged(string var__main_index, string var__main_value)
        {
            try
            {
                __main_mens.Text = ((__main_listafrases.Items[((int) ((var__main_index == "" ? 0 : double.Parse(var__main_index, cul))))].ToString()));
                __main_listafrases.Visible = false;
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_listafrases_selectionchanged");
                return "";
            }
        }
        /// <summary>
        /// Keyboard button handler. It turns on SIPEnabled on the __main_hard object.
        /// </summary>
        private string __main_teclado_click()
        {
            try
            {
                __main_hard.SIPEnabled = true;
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_teclado_click");
                return "";
            }
        }
        /// <summary>
        /// Turns the colour combo's SelectedIndex into var__main_colorled. Index 0 packs the three
        /// track bars as red*65536 + green*256 + blue. Indices 1 to 169 each set one fixed packed
        /// value. Any other index, such as -1 with nothing selected, leaves var__main_colorled
        /// unchanged. The chosen colour is then written back to the track bars.
        /// </summary>
        private string __main_colorines()
        {
            try
            {
                bool matched = false;
                // The index is compared as a string against "0" to "169", in the same order as the
                // combo items added in initialize.
                string selectedIndex = (__main_cbcolor.SelectedIndex.ToString(cul));
                // The loop body runs once. SelectedIndex.ToString is never empty, so the break
                // below is always taken on the first pass and the reset to "0" is not reached.
                while (true)
                {
                    if (selectedIndex == ("0"))
                    {
                        // Example: sliders at 255, 128 and 0 give 255*65536 + 128*256 + 0 =
                        // 16744448.
                        var__main_colorled = (((__main_colr.Value * 65536) + (__main_colg.Value * 256) + __main_colb.Value).ToString(cul));
                        matched = true;
                    }
                    else if (selectedIndex == ("1"))
                    {
                        // Same packed value as the default set in _globals.
                        var__main_colorled = ("8379724");
                        matched = true;
                    }
                    else if (selectedIndex == ("2"))
                    {
                        var__main_colorled = ("8388564");
                        matched = true;
                    }
                    else if (selectedIndex == ("3"))
                    {
                        var__main_colorled = ("16711422");
                        matched = true;
                    }
                    else if (selectedIndex == ("4"))
                    {
                        var__main_colorled = ("10970918");
                        matched = true;
                    }
                    else if (selectedIndex == ("5"))
                    {
                        var__main_colorled = ("16502449");
                        matched = true;
                    }
                    else if (selectedIndex == ("6"))
                    {
                        var__main_colorled = ("15653316");
                        matched = true;
                    }
                    else if (selectedIndex == ("7"))
                    {
                        var__main_colorled = ("16772045");
                        matched = true;
                    }
                    else if (selectedIndex == ("8"))
                    {
                        var__main_colorled = ("15018832");
                        matched = true;
                    }
                    else if (selectedIndex == ("9"))
                    {
                        var__main_colorled = ("16674654");
                        matched = true;
                    }
                    else if (selectedIndex == ("10"))
                    {
                        var__main_colorled = ("16776960");
                        matched = true;
                    }
                    else if (selectedIndex == ("11"))
                    {
                        var__main_colorled = ("15597324");
                        matched = true;
                    }
                    else if (selectedIndex == ("12"))
                    {
                        var__main_colorled = ("13631237");
                        matched = true;
                    }
                    else if (selectedIndex == ("13"))
                    {
                        var__main_colorled = ("16755200");
                        matched = true;
                    }
                    else if (selectedIndex == ("14"))
                    {
                        var__main_colorled = ("11403055");
                        matched = true;
                    }
                    else if (selectedIndex == ("15"))
                    {
                        var__main_colorled = ("10053324");
                        matched = true;
                    }
                    else if (selectedIndex == ("16"))
                    {
                        var__main_colorled = ("16760576");
                        matched = true;
                    }
                    else if (selectedIndex == ("17"))
                    {
                        var__main_colorled = ("15794160");
                        matched = true;
                    }
                    else if (selectedIndex == ("18"))
                    {
                        var__main_colorled = ("15475456");
                        matched = true;
                    }
                    else if (selectedIndex == ("19"))
                    {
                        var__main_colorled = ("4915330");
                        matched = true;
                    }
                    else if (selectedIndex == ("20"))
                    {
                        var__main_colorled = ("3884107");
                        matched = true;
                    }
                    else if (selectedIndex == ("21"))
                    {
                        var__main_colorled = ("16041008");
                        matched = true;
                    }
                    else if (selectedIndex == ("22"))
                    {
                        var__main_colorled = ("255");
                        matched = true;
                    }
                    else if (selectedIndex == ("23"))
                    {
                        var__main_colorled = ("4620980");
                        matched = true;
                    }
                    else if (selectedIndex == ("24"))
                    {
                        var__main_colorled = ("15792383");
                        matched = true;
                    }
                    else if (selectedIndex == ("25"))
                    {
                        var__main_colorled = ("6266528");
                        matched = true;
                    }
                    else if (selectedIndex == ("26"))
                    {
                        var__main_colorled = ("18347");
                        matched = true;
                    }
                    else if (selectedIndex == ("27"))
                    {
                        var__main_colorled = ("1062054");
                        matched = true;
                    }
                    else if (selectedIndex == ("28"))
                    {
                        var__main_colorled = ("7586555");
                        matched = true;
                    }
                    else if (selectedIndex == ("29"))
                    {
                        var__main_colorled = ("21896");
                        matched = true;
                    }
                    else if (selectedIndex == ("30"))
                    {
                        var__main_colorled = ("38326");
                        matched = true;
                    }
                    else if (selectedIndex == ("31"))
                    {
                        var__main_colorled = ("32767");
                        matched = true;
                    }
                    else if (selectedIndex == ("32"))
                    {
                        var__main_colorled = ("16119260");
                        matched = true;
                    }
                    else if (selectedIndex == ("33"))
                    {
                        var__main_colorled = ("10027110");
                        matched = true;
                    }
                    else if (selectedIndex == ("34"))
                    {
                        var__main_colorled = ("16731392");
                        matched = true;
                    }
                    else if (selectedIndex == ("35"))
                    {
                        var__main_colorled = ("16770244");
                        matched = true;
                    }
                    else if (selectedIndex == ("36"))
                    {
                        var__main_colorled = ("16777215");
                        matched = true;
                    }
                    else if (selectedIndex == ("37"))
                    {
                        var__main_colorled = ("16711152");
                        matched = true;
                    }
                    else if (selectedIndex == ("38"))
                    {
                        var__main_colorled = ("13467442");
                        matched = true;
                    }
                    else if (selectedIndex == ("39"))
                    {
                        var__main_colorled = ("2540780");
                        matched = true;
                    }
                    else if (selectedIndex == ("40"))
                    {
                        var__main_colorled = ("16741656");
                        matched = true;
                    }
                    else if (selectedIndex == ("41"))
                    {
                        var__main_colorled = ("16777113");
                        matched = true;
                    }
                    else if (selectedIndex == ("42"))
                    {
                        var__main_colorled = ("8280117");
                        matched = true;
                    }
                    else if (selectedIndex == ("43"))
                    {
                        var__main_colorled = ("8929821");
                        matched = true;
                    }
                    else if (selectedIndex == ("44"))
                    {
                        var__main_colorled = ("12824721");
                        matched = true;
                    }
                    else if (selectedIndex == ("45"))
                    {
                        var__main_colorled = ("8927233");
                        matched = true;
                    }
                    else if (selectedIndex == ("46"))
                    {
                        var__main_colorled = ("14204888");
                        matched = true;
                    }
                    else if (selectedIndex == ("47"))
                    {
                        var__main_colorled = ("14423100");
                        matched = true;
                    }
                    else if (selectedIndex == ("48"))
                    {
                        var__main_colorled = ("14886454");
                        matched = true;
                    }
                    else if (selectedIndex == ("49"))
                    {
                        var__main_colorled = ("7157018");
                        matched = true;
                    }
                    else if (selectedIndex == ("50"))
                    {
                        var__main_colorled = ("9596763");
                        matched = true;
                    }
                    else if (selectedIndex == ("51"))
                    {
                        var__main_colorled = ("8900351");
                        matched = true;
                    }
                    else if (selectedIndex == ("52"))
                    {
                        var__main_colorled = ("32896");
                        matched = true;
                    }
                    else if (selectedIndex == ("53"))
                    {
                        var__main_colorled = ("14561635");
                        matched = true;
                    }
                    else if (selectedIndex == ("54"))
                    {
                        var__main_colorled = ("31655");
                        matched = true;
                    }
                    else if (selectedIndex == ("55"))
                    {
                        var__main_colorled = ("10208482");
                        matched = true;
                    }
                    else if (selectedIndex == ("56"))
                    {
                        var__main_colorled = ("65535");
                        matched = true;
                    }
                    else if (selectedIndex == ("57"))
                    {
                        var__main_colorled = ("7078519");
                        matched = true;
                    }
                    else if (selectedIndex == ("58"))
                    {
                        var__main_colorled = ("6684774");
                        matched = true;
                    }
                    else if (selectedIndex == ("59"))
                    {
                        var__main_colorled = ("8432128");
                        matched = true;
                    }
                    else if (selectedIndex == ("60"))
                    {
                        var__main_colorled = ("12088115");
                        matched = true;
                    }
                    else if (selectedIndex == ("61"))
                    {
                        var__main_colorled = ("16744272");
                        matched = true;
                    }
                    else if (selectedIndex == ("62"))
                    {
                        var__main_colorled = ("16776656");
                        matched = true;
                    }
                    else if (selectedIndex == ("63"))
                    {
                        var__main_colorled = ("12759680");
                        matched = true;
                    }
                    else if (selectedIndex == ("64"))
                    {
                        var__main_colorled = ("8388352");
                        matched = true;
                    }
                    else if (selectedIndex == ("65"))
                    {
                        var__main_colorled = ("8077056");
                        matched = true;
                    }
                    else if (selectedIndex == ("66"))
                    {
                        var__main_colorled = ("1401021");
                        matched = true;
                    }
                    else if (selectedIndex == ("67"))
                    {
                        var__main_colorled = ("16701533");
                        matched = true;
                    }
                    else if (selectedIndex == ("68"))
                    {
                        var__main_colorled = ("16643558");
                        matched = true;
                    }
                    else if (selectedIndex == ("69"))
                    {
                        var__main_colorled = ("16341601");
                        matched = true;
                    }
                    else if (selectedIndex == ("70"))
                    {
                        var__main_colorled = ("16720896");
                        matched = true;
                    }
                    else if (selectedIndex == ("71"))
                    {
                        var__main_colorled = ("5294200");
                        matched = true;
                    }
                    else if (selectedIndex == ("72"))
                    {
                        var__main_colorled = ("8101979");
                        matched = true;
                    }
                    else if (selectedIndex == ("73"))
                    {
                        var__main_colorled = ("11748460");
                        matched = true;
                    }
                    else if (selectedIndex == ("74"))
                    {
                        var__main_colorled = ("12529712");
                        matched = true;
                    }
                    else if (selectedIndex == ("75"))
                    {
                        var__main_colorled = ("16519104");
                        matched = true;
                    }
                    else if (selectedIndex == ("76"))
                    {
                        var__main_colorled = ("15702799");
                        matched = true;
                    }
                    else if (selectedIndex == ("77"))
                    {
                        var__main_colorled = ("8421504");
                        matched = true;
                    }
                    else if (selectedIndex == ("78"))
                    {
                        var__main_colorled = ("4210767");
                        matched = true;
                    }
                    else if (selectedIndex == ("79"))
                    {
                        var__main_colorled = ("6908265");
                        matched = true;
                    }
                    else if (selectedIndex == ("80"))
                    {
                        var__main_colorled = ("7372944");
                        matched = true;
                    }
                    else if (selectedIndex == ("81"))
                    {
                        var__main_colorled = ("7962753");
                        matched = true;
                    }
                    else if (selectedIndex == ("82"))
                    {
                        var__main_colorled = ("5208386");
                        matched = true;
                    }
                    else if (selectedIndex == ("83"))
                    {
                        var__main_colorled = ("43115");
                        matched = true;
                    }
                    else if (selectedIndex == ("84"))
                    {
                        var__main_colorled = ("12987714");
                        matched = true;
                    }
                    else if (selectedIndex == ("85"))
                    {
                        var__main_colorled = ("11904578");
                        matched = true;
                    }
                    else if (selectedIndex == ("86"))
                    {
                        var__main_colorled = ("13142629");
                        matched = true;
                    }
                    else if (selectedIndex == ("87"))
                    {
                        var__main_colorled = ("11894492");
                        matched = true;
                    }
                    else if (selectedIndex == ("88"))
                    {
                        var__main_colorled = ("13421823");
                        matched = true;
                    }
                    else if (selectedIndex == ("89"))
                    {
                        var__main_colorled = ("15132410");
                        matched = true;
                    }
                    else if (selectedIndex == ("90"))
                    {
                        var__main_colorled = ("9864172");
                        matched = true;
                    }
                    else if (selectedIndex == ("91"))
                    {
                        var__main_colorled = ("13457152");
                        matched = true;
                    }
                    else if (selectedIndex == ("92"))
                    {
                        var__main_colorled = ("13148872");
                        matched = true;
                    }
                    else if (selectedIndex == ("93"))
                    {
                        var__main_colorled = ("13434624");
                        matched = true;
                    }
                    else if (selectedIndex == ("94"))
                    {
                        var__main_colorled = ("16640272");
                        matched = true;
                    }
                    else if (selectedIndex == ("95"))
                    {
                        var__main_colorled = ("16445670");
                        matched = true;
                    }
                    else if (selectedIndex == ("96"))
                    {
                        var__main_colorled = ("14596231");
                        matched = true;
                    }
                    else if (selectedIndex == ("97"))
                    {
                        var__main_colorled = ("16711935");
                        matched = true;
                    }
                    else if (selectedIndex == ("98"))
                    {
                        var__main_colorled = ("16315647");
                        matched = true;
                    }
                    else if (selectedIndex == ("99"))
                    {
                        var__main_colorled = ("16510045");
                        matched = true;
                    }
                    else if (selectedIndex == ("100"))
                    {
                        var__main_colorled = ("13923284");
                        matched = true;
                    }
                    else if (selectedIndex == ("101"))
                    {
                        var__main_colorled = ("10040166");
                        matched = true;
                    }
                    else if (selectedIndex == ("102"))
                    {
                        var__main_colorled = ("15893760");
                        matched = true;
                    }
                    else if (selectedIndex == ("103"))
                    {
                        var__main_colorled = ("16777200");
                        matched = true;
                    }
                    else if (selectedIndex == ("104"))
                    {
                        var__main_colorled = ("9849600");
                        matched = true;
                    }
                    else if (selectedIndex == ("105"))
                    {
                        var__main_colorled = ("4734002");
                        matched = true;
                    }
                    else if (selectedIndex == ("106"))
                    {
                        var__main_colorled = ("14725375");
                        matched = true;
                    }
                    else if (selectedIndex == ("107"))
                    {
                        var__main_colorled = ("16770484");
                        matched = true;
                    }
                    else if (selectedIndex == ("108"))
                    {
                        var__main_colorled = ("10026904");
                        matched = true;
                    }
                    else if (selectedIndex == ("109"))
                    {
                        var__main_colorled = ("14332682");
                        matched = true;
                    }
                    else if (selectedIndex == ("110"))
                    {
                        var__main_colorled = ("12929932");
                        matched = true;
                    }
                    else if (selectedIndex == ("111"))
                    {
                        var__main_colorled = ("16767832");
                        matched = true;
                    }
                    else if (selectedIndex == ("112"))
                    {
                        var__main_colorled = ("16777202");
                        matched = true;
                    }
                    else if (selectedIndex == ("113"))
                    {
                        var__main_colorled = ("16752640");
                        matched = true;
                    }
                    else if (selectedIndex == ("114"))
                    {
                        var__main_colorled = ("16775930");
                        matched = true;
                    }
                    else if (selectedIndex == ("115"))
                    {
                        var__main_colorled = ("13399842");
                        matched = true;
                    }
                    else if (selectedIndex == ("116"))
                    {
                        var__main_colorled = ("14659372");
                        matched = true;
                    }
                    else if (selectedIndex == ("117"))
                    {
                        var__main_colorled = ("14522460");
                        matched = true;
                    }
                    else if (selectedIndex == ("118"))
                    {
                        var__main_colorled = ("8421376");
                        matched = true;
                    }
                    else if (selectedIndex == ("119"))
                    {
                        var__main_colorled = ("15925247");
                        matched = true;
                    }
                    else if (selectedIndex == ("120"))
                    {
                        var__main_colorled = ("16744192");
                        matched = true;
                    }
                    else if (selectedIndex == ("121"))
                    {
                        var__main_colorled = ("16766720");
                        matched = true;
                    }
                    else if (selectedIndex == ("122"))
                    {
                        var__main_colorled = ("13612347");
                        matched = true;
                    }
                    else if (selectedIndex == ("123"))
                    {
                        var__main_colorled = ("14315734");
                        matched = true;
                    }
                    else if (selectedIndex == ("124"))
                    {
                        var__main_colorled = ("12009742");
                        matched = true;
                    }
                    else if (selectedIndex == ("125"))
                    {
                        var__main_colorled = ("16773077");
                        matched = true;
                    }
                    else if (selectedIndex == ("126"))
                    {
                        var__main_colorled = ("13754929");
                        matched = true;
                    }
                    else if (selectedIndex == ("127"))
                    {
                        var__main_colorled = ("10140019");
                        matched = true;
                    }
                    else if (selectedIndex == ("128"))
                    {
                        var__main_colorled = ("15489024");
                        matched = true;
                    }
                    else if (selectedIndex == ("129"))
                    {
                        var__main_colorled = ("16761035");
                        matched = true;
                    }
                    else if (selectedIndex == ("130"))
                    {
                        var__main_colorled = ("12514676");
                        matched = true;
                    }
                    else if (selectedIndex == ("131"))
                    {
                        var__main_colorled = ("12632256");
                        matched = true;
                    }
                    else if (selectedIndex == ("132"))
                    {
                        var__main_colorled = ("6684825");
                        matched = true;
                    }
                    else if (selectedIndex == ("133"))
                    {
                        var__main_colorled = ("12104960");
                        matched = true;
                    }
                    else if (selectedIndex == ("134"))
                    {
                        var__main_colorled = ("16711680");
                        matched = true;
                    }
                    else if (selectedIndex == ("135"))
                    {
                        var__main_colorled = ("14221589");
                        matched = true;
                    }
                    else if (selectedIndex == ("136"))
                    {
                        var__main_colorled = ("13109269");
                        matched = true;
                    }
                    else if (selectedIndex == ("137"))
                    {
                        var__main_colorled = ("13458524");
                        matched = true;
                    }
                    else if (selectedIndex == ("138"))
                    {
                        var__main_colorled = ("11141200");
                        matched = true;
                    }
                    else if (selectedIndex == ("139"))
                    {
                        var__main_colorled = ("16763867");
                        matched = true;
                    }
                    else if (selectedIndex == ("140"))
                    {
                        var__main_colorled = ("16742399");
                        matched = true;
                    }
                    else if (selectedIndex == ("141"))
                    {
                        var__main_colorled = ("14684511");
                        matched = true;
                    }
                    else if (selectedIndex == ("142"))
                    {
                        var__main_colorled = ("16747625");
                        matched = true;
                    }
                    else if (selectedIndex == ("143"))
                    {
                        var__main_colorled = ("7356948");
                        matched = true;
                    }
                    else if (selectedIndex == ("144"))
                    {
                        var__main_colorled = ("10506797");
                        matched = true;
                    }
                    else if (selectedIndex == ("145"))
                    {
                        var__main_colorled = ("14329120");
                        matched = true;
                    }
                    else if (selectedIndex == ("146"))
                    {
                        var__main_colorled = ("16772710");
                        matched = true;
                    }
                    else if (selectedIndex == ("147"))
                    {
                        var__main_colorled = ("13693120");
                        matched = true;
                    }
                    else if (selectedIndex == ("148"))
                    {
                        var__main_colorled = ("14840411");
                        matched = true;
                    }
                    else if (selectedIndex == ("149"))
                    {
                        var__main_colorled = ("16737095");
                        matched = true;
                    }
                    else if (selectedIndex == ("150"))
                    {
                        var__main_colorled = ("16113331");
                        matched = true;
                    }
                    else if (selectedIndex == ("151"))
                    {
                        var__main_colorled = ("3200456");
                        matched = true;
                    }
                    else if (selectedIndex == ("152"))
                    {
                        var__main_colorled = ("65280");
                        matched = true;
                    }
                    else if (selectedIndex == ("153"))
                    {
                        var__main_colorled = ("10145074");
                        matched = true;
                    }
                    else if (selectedIndex == ("154"))
                    {
                        var__main_colorled = ("2263842");
                        matched = true;
                    }
                    else if (selectedIndex == ("155"))
                    {
                        var__main_colorled = ("7898731");
                        matched = true;
                    }
                    else if (selectedIndex == ("156"))
                    {
                        var__main_colorled = ("52377");
                        matched = true;
                    }
                    else if (selectedIndex == ("157"))
                    {
                        var__main_colorled = ("3497531");
                        matched = true;
                    }
                    else if (selectedIndex == ("158"))
                    {
                        var__main_colorled = ("120664");
                        matched = true;
                    }
                    else if (selectedIndex == ("159"))
                    {
                        var__main_colorled = ("3329330");
                        matched = true;
                    }
                    else if (selectedIndex == ("160"))
                    {
                        var__main_colorled = ("2072661");
                        matched = true;
                    }
                    else if (selectedIndex == ("161"))
                    {
                        var__main_colorled = ("10346643");
                        matched = true;
                    }
                    else if (selectedIndex == ("162"))
                    {
                        var__main_colorled = ("11394989");
                        matched = true;
                    }
                    else if (selectedIndex == ("163"))
                    {
                        var__main_colorled = ("4227693");
                        matched = true;
                    }
                    else if (selectedIndex == ("164"))
                    {
                        var__main_colorled = ("9109759");
                        matched = true;
                    }
                    else if (selectedIndex == ("165"))
                    {
                        var__main_colorled = ("8607720");
                        matched = true;
                    }
                    else if (selectedIndex == ("166"))
                    {
                        var__main_colorled = ("10552964");
                        matched = true;
                    }
                    else if (selectedIndex == ("167"))
                    {
                        var__main_colorled = ("13213916");
                        matched = true;
                    }
                    else if (selectedIndex == ("168"))
                    {
                        var__main_colorled = ("15569185");
                        matched = true;
                    }
                    else if (selectedIndex == ("169"))
                    {
                        var__main_colorled = ("15450799");
                        matched = true;
                    }
                    
                    if (matched || !(selectedIndex == ("")))
                    {
                        break;
                    }
                    selectedIndex = ("0");
                }
                
                // Unpacks colorled back into the sliders: red = floor(v/65536), green = floor((v -
                // red*65536)/256), and blue is the rest. For example, 16744448 gives 255, 128, 0.
                // Each line reads back the slider values set above it, so red must be set before
                // green and green before blue.
                __main_colr.Value = (int) System.Math.Floor((var__main_colorled == "" ? 0 : double.Parse(var__main_colorled, cul)) / 65536);
                __main_colg.Value = (int) System.Math.Floor((((var__main_colorled == "" ? 0 : double.Parse(var__main_colorled, cul)) - (__main_colr.Value * 65536)) / 256));
                __main_colb.Value = (int) ((var__main_colorled == "" ? 0 : double.Parse(var__main_colorled, cul)) - (__main_colr.Value * 65536) - (__main_colg.Value * 256));
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_colorines");
                return "";
            }
        }
        /// <summary>
        /// Shows the phrase list on top of the other controls, but only when it has at least one
        /// item.
        /// </summary>
        private string __main_frases_click()
        {
            try
            {
                if (__main_listafrases.Items.Count > 0)
                {
                    __main_listafrases.BringToFront();
                    __main_listafrases.Visible = true;
                }
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_frases_click");
                return "";
            }
        }
        /// <summary>
        /// Start-up sub. Its first part, skipped when resuming, creates the helpers, checks
        /// Data.dat, loads the glyphs, reads the stored images, builds the track bars, reads
        /// Config.cfg and Frases.txt, and adjusts the motion sensor. The second part shows the
        /// form, lays it out for the screen, builds the drawing objects and LED bitmaps, then runs
        /// __main_cargacolor and __main_inicio. An error after errorTarget becomes 1 saves the
        /// locals and re-enters the sub.
        /// </summary>
        private string __main_app_start()
        {
            string configValue = "";
            string modeLine = "";
            string glyphLine = "";
            string tabHeight = "";
            string charCode = "";
            string topOffset = "";
            string invertLine = "";
            string fontLine = "";
            string phrase = "";
            string tabWidth = "";
            string glyphCheck = "";
            string messageLine = "";
            string imageIndex = "";
            string upperLine = "";
            string autoOrientation = "";
            string ledIndex = "";
            string firstPhrase = "";
            string sensorKey = "";
            string nextPhraseLine = "";
            string colorLine = "";
            // 0 sends errors to ShowError; it becomes 1 once the phrase list is loaded, which
            // switches the handler to the resume path. It is a fresh local on every call, so a
            // second failure during the resumed call goes to ShowError instead of re-entering
            // again.
            int errorTarget_o__main_app_start = 0;
            try
            {
                bool resumeAfterError = false;
                // Restores, slot for slot, the locals saved by the handler at the end of this sub.
                if (err__main_app_start > 0)
                {
                    colorLine = localVars[19];
                    nextPhraseLine = localVars[18];
                    sensorKey = localVars[17];
                    firstPhrase = localVars[16];
                    ledIndex = localVars[15];
                    autoOrientation = localVars[14];
                    upperLine = localVars[13];
                    imageIndex = localVars[12];
                    messageLine = localVars[11];
                    glyphCheck = localVars[10];
                    tabWidth = localVars[9];
                    phrase = localVars[8];
                    fontLine = localVars[7];
                    invertLine = localVars[6];
                    topOffset = localVars[5];
                    charCode = localVars[4];
                    tabHeight = localVars[3];
                    glyphLine = localVars[2];
                    modeLine = localVars[1];
                    configValue = localVars[0];
                    // The flag is cleared before continuing, so a later call of this sub starts
                    // from the beginning.
                    if (err__main_app_start == 1)
                    {
                        err__main_app_start = 0;
                        resumeAfterError = true;
                    }
                }
                if (!resumeAfterError)
                {
                    // Each helper is removed from htControls before being added, because
                    // Hashtable.Add throws on an existing key and a resumed run creates the
                    // objects again. The Contains check keeps one htShemotAzamim entry per object.
                    htControls.Remove("__main_hard");
                    __main_hard = new System.Hardware();
                    htControls.Add("__main_hard", __main_hard);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_hard))
                    {
                        CEnhancedObject.htShemotAzamim.Add(__main_hard,"__main_hard");
                    }
                    // Turns the backlight on through __main_hard at start.
                    __main_hard.BackLightOn();
                    htControls.Remove("__main_reg");
                    __main_reg = new Registry.Registry();
                    htControls.Add("__main_reg", __main_reg);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_reg))
                    {
                        CEnhancedObject.htShemotAzamim.Add(__main_reg,"__main_reg");
                    }
                    htControls.Remove("__main_flib");
                    // FormLib is bound to the control that CEnhancedObject returns for "main" and
                    // "F".
                    __main_flib = new FormLib.FormLib((System.Windows.Forms.Form) CEnhancedObject.GetControlStringOrRef("main","F"), this);
                    htControls.Add("__main_flib", __main_flib);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_flib))
                    {
                        CEnhancedObject.htShemotAzamim.Add(__main_flib,"__main_flib");
                    }
                    // Full screen is used only on the device path.
                    if (cPPC == "true")
                    {
                        __main_flib.FullScreen(true, true);
                    }
                    // Without Data.dat the program closes at once, through mainForm if set or
                    // otherwise CloseProgram. The sub then returns before anything else is loaded.
                    if (!System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "Data.dat")))
                    {
                        if (mainForm != null)
                        {
                            mainForm.Close();
                        }
                        else
                        {
                            CloseProgram();
                        }
                        return "";
                    }
                    // Fuente.clb is read as UTF-8 with one glyph per line for character codes 32
                    // to 255, 224 lines in order. A missing file closes the program the same way
                    // as a missing Data.dat.
                    if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "Fuente.clb")))
                    {
                        htStreams.Add("_main_c1", new CStreamReader(System.IO.Path.Combine(b4pdir, "Fuente.clb"), System.Text.Encoding.UTF8));
                        charCode = ((32).ToString(cul));
                        double step4 = 1;
                        double limit4 = 255;
                        double index4 = (charCode == "" ? 0 : double.Parse(charCode, cul));
                        for (; ((step4 > 0) && (index4 <= limit4)) || ((step4 < 0) && (index4 >= limit4)); index4 += step4)
                        {
                            fontLine = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine();
                            // A missing line, at end of file, is stored as the text "@eof@".
                            var__main_car[(int) ((charCode == "" ? 0 : double.Parse(charCode, cul)))] = (fontLine == null) ? "@eof@" : (fontLine);
                            glyphCheck = var__main_car[(int) ((charCode == "" ? 0 : double.Parse(charCode, cul)))];
                            // An empty line or a line of "0" is replaced with a fixed built-in
                            // glyph. Every other line, "@eof@" included, gets 16 zeros appended:
                            // one blank row after the character.
                            if (LCompareEqual(((glyphCheck == null) ? "" : (glyphCheck)), ((0).ToString(cul))))
                            {
                                var__main_car[(int) ((charCode == "" ? 0 : double.Parse(charCode, cul)))] = ("63636363636363636300000000000063630000000000006363636363636363630000000000000000");
                            }
                            else
                            {
                                glyphLine = var__main_car[(int) ((charCode == "" ? 0 : double.Parse(charCode, cul)))];
                                var__main_car[(int) ((charCode == "" ? 0 : double.Parse(charCode, cul)))] = ((glyphLine == null) ? "" : (glyphLine)) + ("0000000000000000");
                            }
                            charCode = (((index4) + step4).ToString(cul));
                        }
                        // The reader is closed and its key removed before Data.dat is opened under
                        // the same key.
                        if (htStreams.Contains("_main_c1"))
                        {
                            ((IStream) htStreams["_main_c1"]).Close();
                            htStreams.Remove("_main_c1");
                            System.GC.Collect();
                        }
                    }
                    else
                    {
                        if (mainForm != null)
                        {
                            mainForm.Close();
                        }
                        else
                        {
                            CloseProgram();
                        }
                        return "";
                    }
                    // Data.dat is opened read-write with OpenOrCreate and wrapped in a BinaryFile
                    // that reads images from it.
                    htStreams.Add("_main_c1", new CStreamRandom(System.IO.Path.Combine(b4pdir, "Data.dat"), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite));
                    htControls.Remove("__main_bin");
                    __main_bin = new BinaryFile.BinaryFile(((System.IO.Stream) htStreams["_main_c1"]), true);
                    htControls.Add("__main_bin", __main_bin);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_bin))
                    {
                        CEnhancedObject.htShemotAzamim.Add(__main_bin,"__main_bin");
                    }
                    // The first image read is converted with GetBitmapFromString and becomes slot
                    // 0 of __main_touchy.
                    __main_touchy.Add(this.Other.GetBitmapFromString(__main_bin.RetrieveImage()));
                    imageIndex = ((0).ToString(cul));
                    double step5 = 1;
                    double limit5 = 127;
                    double index5 = (imageIndex == "" ? 0 : double.Parse(imageIndex, cul));
                    // 128 further reads follow, for index 0 to 127, each replacing slot 0, so the
                    // value left there is the last one read. __main_inicio converts it with
                    // GetBitmapFromString before drawing it.
                    for (; ((step5 > 0) && (index5 <= limit5)) || ((step5 < 0) && (index5 >= limit5)); index5 += step5)
                    {
                        __main_touchy[0] = __main_bin.RetrieveImage();
                        imageIndex = (((index5) + step5).ToString(cul));
                    }
                    if (htStreams.Contains("_main_c1"))
                    {
                        ((IStream) htStreams["_main_c1"]).Close();
                        htStreams.Remove("_main_c1");
                        System.GC.Collect();
                    }
                    htControls.Remove("__main_cbvel");
                    // Speed track bar placed inside Panel2.
                    __main_cbvel = new TrackBar.TrackBar(CEnhancedObject.GetControlStringOrRef("main","Panel2"), 0, 0, 0, 0, false);
                    htControls.Add("__main_cbvel", __main_cbvel);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_cbvel))
                    {
                        CEnhancedObject.htShemotAzamim.Add(__main_cbvel,"__main_cbvel");
                    }
                    // Range 1 to 10. The speed sets both the rows painted per step in
                    // __main_mensaje and the scroll distance in __main_paso.
                    __main_cbvel.Minimum = 1;
                    __main_cbvel.Maximum = 10;
                    __main_cbvel.TickFrequency = 10;
                    // Start-up pauses here for 5000 ms on the UI thread before the colour bars are
                    // created.
                    System.Threading.Thread.Sleep(5000);
                    htControls.Remove("__main_colr");
                    // One colour bar per channel inside the Panel control. Their ValueChanged
                    // events are routed to CEnhancedObject.MetapelEruim.
                    __main_colr = new TrackBar.TrackBar(CEnhancedObject.GetControlStringOrRef("main","Panel"), 0, 0, 0, 0, true);
                    htControls.Add("__main_colr", __main_colr);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_colr))
                    {
                        CEnhancedObject.htShemotAzamim.Add(__main_colr,"__main_colr");
                    }
                    __main_colr.ValueChanged += CEnhancedObject.MetapelEruim;
                    htControls.Remove("__main_colg");
                    __main_colg = new TrackBar.TrackBar(CEnhancedObject.GetControlStringOrRef("main","Panel"), 0, 0, 0, 0, true);
                    htControls.Add("__main_colg", __main_colg);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_colg))
                    {
                        CEnhancedObject.htShemotAzamim.Add(__main_colg,"__main_colg");
                    }
                    __main_colg.ValueChanged += CEnhancedObject.MetapelEruim;
                    htControls.Remove("__main_colb");
                    __main_colb = new TrackBar.TrackBar(CEnhancedObject.GetControlStringOrRef("main","Panel"), 0, 0, 0, 0, true);
                    htControls.Add("__main_colb", __main_colb);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_colb))
                    {
                        CEnhancedObject.htShemotAzamim.Add(__main_colb,"__main_colb");
                    }
                    __main_colb.ValueChanged += CEnhancedObject.MetapelEruim;
                    // Each channel bar tops out at 255, matching one byte of the packed colour.
                    __main_colr.Maximum = 255;
                    __main_colg.Maximum = 255;
                    __main_colb.Maximum = 255;
                    __main_colr.TickFrequency = 256;
                    __main_colg.TickFrequency = 256;
                    __main_colb.TickFrequency = 256;
                    // Config.cfg layout, written by __main_bok_click: combo index, packed colour,
                    // speed, upper-case flag, mode flag, invert flag, then the message text to end
                    // of file.
                    if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "Config.cfg")))
                    {
                        htStreams.Add("_main_c1", new CStreamReader(System.IO.Path.Combine(b4pdir, "Config.cfg"), System.Text.Encoding.UTF8));
                        // The index and speed lines are parsed directly, so an empty or missing
                        // line throws here. errorTarget is still 0, so that ends in ShowError and
                        // the rest of start-up is skipped.
                        __main_cbcolor.SelectedIndex = ((int) (double.Parse(((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine(), cul)));
                        colorLine = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine();
                        // The colour line is unpacked into the three sliders the same way as in
                        // __main_colorines.
                        var__main_colorled = (colorLine == null) ? "@eof@" : (colorLine);
                        __main_colr.Value = (int) System.Math.Floor((var__main_colorled == "" ? 0 : double.Parse(var__main_colorled, cul)) / 65536);
                        __main_colg.Value = (int) System.Math.Floor((((var__main_colorled == "" ? 0 : double.Parse(var__main_colorled, cul)) - (__main_colr.Value * 65536)) / 256));
                        __main_colb.Value = (int) ((var__main_colorled == "" ? 0 : double.Parse(var__main_colorled, cul)) - (__main_colr.Value * 65536) - (__main_colg.Value * 256));
                        __main_cbvel.Value = (int) (double.Parse(((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine(), cul));
                        upperLine = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine();
                        configValue = (upperLine == null) ? "@eof@" : (upperLine);
                        // In the flag lines, "1" turns upper-casing and invert on. For the mode
                        // line, "0" or an empty line selects circles (__main_mode1), and anything
                        // else selects squares (__main_mode2).
                        if (LCompareEqual(configValue, ((1).ToString(cul))))
                        {
                            __main_convm.Checked = true;
                        }
                        else
                        {
                            __main_convm.Checked = false;
                        }
                        modeLine = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine();
                        configValue = (modeLine == null) ? "@eof@" : (modeLine);
                        if (LCompareEqual(configValue, ((0).ToString(cul))))
                        {
                            __main_mode1.Checked = true;
                        }
                        else
                        {
                            __main_mode2.Checked = true;
                        }
                        invertLine = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine();
                        configValue = (invertLine == null) ? "@eof@" : (invertLine);
                        if (LCompareEqual(configValue, ((1).ToString(cul))))
                        {
                            __main_invert.Checked = true;
                        }
                        else
                        {
                            __main_invert.Checked = false;
                        }
                        // ReadToEnd keeps a multi-line message intact; only trailing CR and LF
                        // characters are removed.
                        messageLine = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadToEnd().TrimEnd('\r', '\n');
                        __main_mens.Text = messageLine;
                        if (htStreams.Contains("_main_c1"))
                        {
                            ((IStream) htStreams["_main_c1"]).Close();
                            htStreams.Remove("_main_c1");
                            System.GC.Collect();
                        }
                    }
                    else
                    {
                        // Without Config.cfg, the defaults are colour entry 5 and speed 4.
                        __main_cbcolor.SelectedIndex = 5;
                        __main_cbvel.Value = 4;
                    }
                    // Each line of Frases.txt becomes one list item. Reading stops at end of file,
                    // and also at any line equal to "@eof@", because the loop compares against
                    // that marker.
                    if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "Frases.txt")))
                    {
                        htStreams.Add("_main_c1", new CStreamReader(System.IO.Path.Combine(b4pdir, "Frases.txt"), System.Text.Encoding.UTF8));
                        firstPhrase = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine();
                        phrase = (firstPhrase == null) ? "@eof@" : (firstPhrase);
                        while (!(LCompareEqual(phrase, ("@eof@"))))
                        {
                            __main_listafrases.Items.Add(phrase);
                            if ((nextPhraseLine = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine()) != null)
                            {
                                phrase = nextPhraseLine;
                            }
                            else
                            {
                                phrase = ("@eof@");
                            }
                        }
                        if (htStreams.Contains("_main_c1"))
                        {
                            ((IStream) htStreams["_main_c1"]).Close();
                            htStreams.Remove("_main_c1");
                            System.GC.Collect();
                        }
                    }
                    else
                    {
                        // When Frases.txt is missing, it is created with one default phrase, which
                        // is also added to the list.
                        htStreams.Add("_main_c1", new CStreamWriter(System.IO.Path.Combine(b4pdir, "Frases.txt"), false, System.Text.Encoding.UTF8));
                        ((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(("BANNERS.EXAMPLE LED BANNER BY JDOE"));
                        if (htStreams.Contains("_main_c1"))
                        {
                            ((IStream) htStreams["_main_c1"]).Close();
                            htStreams.Remove("_main_c1");
                            System.GC.Collect();
                        }
                        __main_listafrases.Items.Add(("BANNERS.EXAMPLE LED BANNER BY JDOE"));
                    }
                    // From here on, an exception takes the resume path in the handler instead of
                    // ending start-up.
                    errorTarget_o__main_app_start = 1;
                    if (cPPC == "true")
                    {
                        // Reads the AutoOrientation value under ControlPanel\MotionSensor.
                        __main_reg.RootKey(2147483649u);
                        sensorKey = ("ControlPanel\\MotionSensor");
                        autoOrientation = this.Other.GetStringFromObject(__main_reg.GetValue(sensorKey, "AutoOrientation"));
                        // A non-numeric, empty or "0" value is recorded as "-1"; any other value
                        // is kept as read. Only when it is "1" is the setting turned off here, and
                        // __main_bsalir_click turns it back on for exactly that case.
                        if (this.Other.IsNumber(autoOrientation) == ("false") || LCompareEqual(autoOrientation, ("0")))
                        {
                            var__main_orientacion = ((-1).ToString(cul));
                        }
                        else
                        {
                            var__main_orientacion = autoOrientation;
                        }
                        if (LCompareEqual(var__main_orientacion, ("1")))
                        {
                            __main_reg.SetDWordValue(sensorKey, "AutoOrientation", 0);
                        }
                    }
                }
                // -16711423 is 0xFF010101, an opaque (1,1,1). It becomes both transColor and the
                // fore brush colour, matching what __main_bok_click paints over the screen.
                System.Drawing.Color layerColor = (System.Drawing.Color.FromArgb(-16711423));
                transColor = layerColor;
                foreBrush.Color = layerColor;
                // Turns on the form's fore layer before showing it. __main_inicio and
                // __main_bok_click later draw on foreGraphics.
                __main_f.ForeLayer = true;
                __main_f.show();
                // On the device, width and height come from the primary screen, and the -52 and
                // +52 cancel, so alto is the full height. Screens wider than 240 get li =
                // alto/(ancho/48). For example, 480x640 gives 640/10 = 64 rows, the same as the
                // default.
                if (cPPC == "true")
                {
                    if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= 240)
                    {
                        var__main_ancho = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString(cul));
                        var__main_alto = (((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52) + 52).ToString(cul));
                    }
                    else
                    {
                        var__main_ancho = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString(cul));
                        var__main_alto = (((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52) + 52).ToString(cul));
                        var__main_li = ((((var__main_alto == "" ? 0 : double.Parse(var__main_alto, cul)) / ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 48))).ToString(cul));
                    }
                }
                else
                {
                    // On the desktop, the design size 240x372 loses 52 pixels of height, giving
                    // 320, and li stays 64.
                    var__main_alto = (((var__main_alto == "" ? 0 : double.Parse(var__main_alto, cul)) - 52).ToString(cul));
                }
                // Offset that centres a 3:4 area of width ancho: (alto - ancho*4/3)/2. For
                // example, 240x320 gives 0 and 480x800 gives (800 - 640)/2 = 80.
                topOffset = ((((var__main_alto == "" ? 0 : double.Parse(var__main_alto, cul)) - (var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 3 * 4) / 2).ToString(cul));
                // Tab size from a 480-wide design: 258x274 there, 129x137 at width 240.
                tabWidth = ((258 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)).ToString(cul));
                tabHeight = ((274 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)).ToString(cul));
                htControls.Remove("__main_tab");
                // The tab sits at (178, 150 + offset) in 480-wide design units.
                __main_tab = new TabControl.TabControl(CEnhancedObject.GetControlStringOrRef("main","F"), (int) ((178 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480))), (int) (((150 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)) + (topOffset == "" ? 0 : double.Parse(topOffset, cul)))), (int) ((tabWidth == "" ? 0 : double.Parse(tabWidth, cul))), (int) ((tabHeight == "" ? 0 : double.Parse(tabHeight, cul))));
                htControls.Add("__main_tab", __main_tab);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_tab))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_tab,"__main_tab");
                }
                // Hidden until __main_inicio's loop ends. Pages 0, 1 and 2 receive the text,
                // colour and other controls below.
                __main_tab.Visible = false;
                __main_tab.AddTabPage(("Texto"));
                __main_tab.AddTabPage(("Color"));
                __main_tab.AddTabPage(("Otros"));
                // AddControl takes the page number and the x and y position inside that page.
                __main_tab.AddControl(CEnhancedObject.GetControlStringOrRef("main","mens"), 0, 0, 0);
                __main_frases.Width = (int) ((60 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_frases.Height = (int) ((70 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_mens.Width = (int) (((tabWidth == "" ? 0 : double.Parse(tabWidth, cul)) - 6));
                // The message box height leaves room for the phrase button and 56 design units
                // below it.
                __main_mens.Height = (int) ((tabHeight == "" ? 0 : double.Parse(tabHeight, cul)) - __main_frases.Height - (56 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                // The phrase button goes at the bottom right of page 0, just under the message
                // box. The keyboard button is centred horizontally and bottom-aligned with it, and
                // the upper-case box sits at its left.
                __main_tab.AddControl(CEnhancedObject.GetControlStringOrRef("main","Frases"), 0, (int) ((tabWidth == "" ? 0 : double.Parse(tabWidth, cul)) - __main_frases.Width - 8), __main_mens.Top + __main_mens.Height + 2);
                __main_teclado.Width = (int) ((36 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_teclado.Height = (int) ((24 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_tab.AddControl(CEnhancedObject.GetControlStringOrRef("main","Teclado"), 0, (__main_tab.Width - __main_teclado.Width) / 2, __main_frases.Top + __main_frases.Height - __main_teclado.Height);
                __main_tab.AddControl(CEnhancedObject.GetControlStringOrRef("main","ConvM"), 0, __main_mens.Left, __main_frases.Top);
                __main_flib.TextAlignment(CEnhancedObject.GetControlStringOrRef("main","LColor"), __main_flib.alRight);
                __main_flib.TextAlignment(CEnhancedObject.GetControlStringOrRef("main","LVel"), __main_flib.alRight);
                // Label text alignment is set through FormLib: the colour and speed labels
                // right-aligned, the title centred.
                __main_flib.TextAlignment(CEnhancedObject.GetControlStringOrRef("main","LMensaje"), __main_flib.alCenter);
                __main_lmensaje.Left = (int) ((198 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_lmensaje.Width = (int) ((218 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_lmensaje.Top = (int) ((90 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)) + (topOffset == "" ? 0 : double.Parse(topOffset, cul)));
                __main_lmensaje.Height = (int) ((50 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_convm.Width = (int) ((170 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_convm.Height = (int) ((44 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_lr.Height = (int) ((50 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_lg.Height = (int) ((50 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_lb.Height = (int) ((50 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_lr.Width = (int) ((40 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_lg.Width = (int) ((40 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_lb.Width = (int) ((40 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_lcolor.Width = (int) ((60 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_lcolor.Height = (int) ((50 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_cbcolor.Height = (int) ((150 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                // Page 1 uses rows the height of __main_lr. The colour panel sits below the R, G,
                // B labels, and the combo and its label sit under the panel.
                __main_tab.AddControl(CEnhancedObject.GetControlStringOrRef("main","LColor"), 1, 0, __main_lr.Height * 3);
                __main_tab.AddControl(CEnhancedObject.GetControlStringOrRef("main","panel"), 1, 0, 0);
                __main_panel.Width = (int) (((tabWidth == "" ? 0 : double.Parse(tabWidth, cul)) - 6));
                __main_tab.AddControl(CEnhancedObject.GetControlStringOrRef("main","CBColor"), 1, __main_lcolor.Width, __main_lr.Height * 3);
                __main_cbcolor.Width = (int) ((tabWidth == "" ? 0 : double.Parse(tabWidth, cul)) - __main_lcolor.Width - 6);
                // Panel height is the tab height minus one label row, the combo height and 56
                // design units. The sliders take its full height and sit at 0, 1/3 and 2/3 of its
                // width, each twice a label wide.
                __main_panel.Height = (int) ((tabHeight == "" ? 0 : double.Parse(tabHeight, cul)) - __main_lr.Height - __main_cbcolor.Height - (56 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_panel.Top = __main_lr.Height;
                __main_colr.Height = __main_panel.Height;
                __main_colr.Width = __main_lr.Width * 2;
                __main_colg.Left = (int) ((__main_panel.Width / 3d * 1));
                __main_colg.Height = __main_panel.Height;
                __main_colg.Width = __main_lg.Width * 2;
                __main_colb.Left = (int) ((__main_panel.Width / 3d * 2));
                __main_colb.Height = __main_panel.Height;
                __main_colb.Width = __main_lb.Width * 2;
                // The combo and its label go below the panel and the top label row.
                __main_cbcolor.Top = __main_panel.Height + __main_lr.Height;
                __main_lcolor.Top = __main_cbcolor.Top;
                __main_tab.AddControl(CEnhancedObject.GetControlStringOrRef("main","LR"), 1, 0, 0);
                __main_tab.AddControl(CEnhancedObject.GetControlStringOrRef("main","LG"), 1, __main_colg.Left, 0);
                __main_tab.AddControl(CEnhancedObject.GetControlStringOrRef("main","LB"), 1, __main_colb.Left, 0);
                // Page 2 holds Panel2, sized to the whole tab: the two mode buttons at the top,
                // invert in the middle, and the speed label and bar beneath.
                __main_tab.AddControl(CEnhancedObject.GetControlStringOrRef("main","Panel2"), 2, 0, 0);
                __main_panel2.Width = __main_tab.Width;
                __main_panel2.Height = __main_tab.Height;
                __main_mode1.Width = __main_tab.Width;
                __main_mode1.Height = (int) ((50 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_mode2.Width = __main_tab.Width;
                __main_mode2.Height = (int) ((50 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_invert.Width = __main_tab.Width;
                __main_invert.Height = (int) ((50 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_mode1.Top = 0;
                __main_mode2.Top = __main_mode1.Height;
                __main_invert.Top = (__main_panel2.Height - __main_invert.Height) / 2;
                // The speed row sits 56 design units plus one invert height above the bottom of
                // Panel2, and the bar fills the width right of its label.
                __main_lvel.Top = (int) (__main_panel2.Height - __main_invert.Height - (56 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_lvel.Width = (int) ((70 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_lvel.Height = (int) ((50 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_cbvel.Width = __main_tab.Width - __main_lvel.Width - 6;
                __main_cbvel.Top = __main_lvel.Top;
                __main_cbvel.Left = __main_lvel.Width;
                __main_cbvel.Height = __main_lvel.Height;
                // OK and Exit share one row at 515 design units plus the offset, each 120x70.
                __main_bok.Left = (int) ((182 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_bok.Width = (int) ((120 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_bok.Height = (int) ((70 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_bok.Top = (int) ((515 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)) + (topOffset == "" ? 0 : double.Parse(topOffset, cul)));
                __main_bsalir.Left = (int) ((316 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_bsalir.Width = (int) ((120 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_bsalir.Height = (int) ((70 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)));
                __main_bsalir.Top = (int) ((515 * ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 480)) + (topOffset == "" ? 0 : double.Parse(topOffset, cul)));
                // The phrase list covers the screen with a 20-pixel margin.
                __main_listafrases.Left = 20;
                __main_listafrases.Width = (int) (((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) - 40));
                __main_listafrases.Height = (int) (((var__main_alto == "" ? 0 : double.Parse(var__main_alto, cul)) - 40));
                __main_listafrases.Top = (20);
                // Cell size of one strip bitmap: a8 = ancho/8 and h8 = alto/li. At 240x320 with li
                // 64 that is 30x5, half the 60x10 bitmaps; at 480x640 it is 60x10, drawn 1:1.
                var__main_a8 = (((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 8).ToString(cul));
                var__main_h8 = ((((var__main_alto == "" ? 0 : double.Parse(var__main_alto, cul)) / (var__main_li == "" ? 0 : double.Parse(var__main_li, cul)))).ToString(cul));
                htControls.Remove("__main_drawer");
                // __main_drawer paints straight onto form F.
                __main_drawer = new ImageLib.Drawer((System.Windows.Forms.Form) CEnhancedObject.GetControlStringOrRef("main","F"), false);
                htControls.Add("__main_drawer", __main_drawer);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_drawer))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_drawer,"__main_drawer");
                }
                htControls.Remove("__main_ro");
                // 60x10 source rectangle matching the strip bitmaps.
                __main_ro = new ImageLib.Rectangle((0), (0), (60), (10));
                htControls.Add("__main_ro", __main_ro);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_ro))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_ro,"__main_ro");
                }
                htControls.Remove("__main_rd");
                // Destination rectangle. Its size and position are changed before each use.
                __main_rd = new ImageLib.Rectangle((0), (0), (int) ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul))), (int) ((var__main_h8 == "" ? 0 : double.Parse(var__main_h8, cul))));
                htControls.Add("__main_rd", __main_rd);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_rd))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_rd,"__main_rd");
                }
                htControls.Remove("__main_bm");
                // Off-screen buffer the width of the screen and one row shorter than it.
                // __main_paso uses it to move the picture up.
                __main_bm = new ImageLib.Bitmap((int) ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul))), (int) (((var__main_alto == "" ? 0 : double.Parse(var__main_alto, cul)) - (var__main_h8 == "" ? 0 : double.Parse(var__main_h8, cul)))));
                htControls.Add("__main_bm", __main_bm);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_bm))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_bm,"__main_bm");
                }
                htControls.Remove("__main_drawer2");
                // __main_drawer2 draws into that buffer.
                __main_drawer2 = new ImageLib.Drawer(__main_bm.Value, mainForm);
                htControls.Add("__main_drawer2", __main_drawer2);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_drawer2))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_drawer2,"__main_drawer2");
                }
                htControls.Remove("__main_ro2");
                // Scroll source. It starts h8 down the form, and __main_paso sets its Y to
                // h8*speed.
                __main_ro2 = new ImageLib.Rectangle((0), (int) ((var__main_h8 == "" ? 0 : double.Parse(var__main_h8, cul))), (int) ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul))), (int) (((var__main_alto == "" ? 0 : double.Parse(var__main_alto, cul)) - (var__main_h8 == "" ? 0 : double.Parse(var__main_h8, cul)))));
                htControls.Add("__main_ro2", __main_ro2);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_ro2))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_ro2,"__main_ro2");
                }
                htControls.Remove("__main_rd2");
                __main_rd2 = new ImageLib.Rectangle((0), (0), (int) ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul))), (int) (((var__main_alto == "" ? 0 : double.Parse(var__main_alto, cul)) - (var__main_h8 == "" ? 0 : double.Parse(var__main_h8, cul)))));
                htControls.Add("__main_rd2", __main_rd2);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_rd2))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_rd2,"__main_rd2");
                }
                htControls.Remove("__main_bml");
                // 60x10 work bitmap on which __main_cargacolor paints six LEDs at a time, through
                // __main_drawer3.
                __main_bml = new ImageLib.Bitmap((60), (10));
                htControls.Add("__main_bml", __main_bml);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_bml))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_bml,"__main_bml");
                }
                htControls.Remove("__main_drawer3");
                __main_drawer3 = new ImageLib.Drawer(__main_bml.Value, mainForm);
                htControls.Add("__main_drawer3", __main_drawer3);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_drawer3))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_drawer3,"__main_drawer3");
                }
                htControls.Remove("__main_pen");
                // White brush, recoloured in __main_cargacolor first to black and then to the lit
                // LED colour. __main_pengris becomes the unlit colour.
                __main_pen = new ImageLib.Brush(System.Drawing.Color.FromArgb(-1));
                htControls.Add("__main_pen", __main_pen);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_pen))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_pen,"__main_pen");
                }
                htControls.Remove("__main_pengris");
                __main_pengris = new ImageLib.Brush(System.Drawing.Color.FromArgb(63, 63, 63));
                htControls.Add("__main_pengris", __main_pengris);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_pengris))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_pengris,"__main_pengris");
                }
                htControls.Remove("__main_rd3");
                // 7x7 LED cell at (2,2) for the circle mode. Its X is moved in steps of 10.
                __main_rd3 = new ImageLib.Rectangle((2), (2), (7), (7));
                htControls.Add("__main_rd3", __main_rd3);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_rd3))
                {
                    CEnhancedObject.htShemotAzamim.Add(__main_rd3,"__main_rd3");
                }
                // Fills __main_leds with 64 placeholder bitmaps so __main_cargacolor can assign
                // indices 0 to 63; ArrayList index assignment throws beyond Count.
                ledIndex = ((0).ToString(cul));
                double step6 = 1;
                double limit6 = 63;
                double index6 = (ledIndex == "" ? 0 : double.Parse(ledIndex, cul));
                for (; ((step6 > 0) && (index6 <= limit6)) || ((step6 < 0) && (index6 >= limit6)); index6 += step6)
                {
                    __main_leds.Add(this.Other.GetBitmapFromString(__main_bml.Value));
                    ledIndex = (((index6) + step6).ToString(cul));
                }
                // The bitmaps are built first; then the display loop runs until a mouse-down.
                __main_cargacolor();
                __main_inicio();
                return "";
            }
            catch (System.Exception __ex__)
            {
                // Case 1 is the resume path. The exception goes to lastError, err__main_app_start
                // is set to 1, the twenty locals are saved to localVars, and the sub is called
                // again.
                switch (errorTarget_o__main_app_start)
                {
                    case 1:
                    {
                        lastError = __ex__;
                        err__main_app_start = errorTarget_o__main_app_start;
                        string[] savedLocals = new string[20];
                        savedLocals[0] = configValue;
                        savedLocals[1] = modeLine;
                        savedLocals[2] = glyphLine;
                        savedLocals[3] = tabHeight;
                        savedLocals[4] = charCode;
                        savedLocals[5] = topOffset;
                        savedLocals[6] = invertLine;
                        savedLocals[7] = fontLine;
                        savedLocals[8] = phrase;
                        savedLocals[9] = tabWidth;
                        savedLocals[10] = glyphCheck;
                        savedLocals[11] = messageLine;
                        savedLocals[12] = imageIndex;
                        savedLocals[13] = upperLine;
                        savedLocals[14] = autoOrientation;
                        savedLocals[15] = ledIndex;
                        savedLocals[16] = firstPhrase;
                        savedLocals[17] = sensorKey;
                        savedLocals[18] = nextPhraseLine;
                        savedLocals[19] = colorLine;
                        localVars = savedLocals;
                        return __main_app_start();
                    }
                    // Errors before errorTarget becomes 1, or during the resumed call, are
                    // reported, and start-up ends.
                    default:
                    {
                        ShowError(__ex__, "__main_app_start");
                        return "";
                    }
                }
            }
        }
        /// <summary>
        /// Moving this slider selects combo entry 0 and previews the three slider values on the
        /// panel. The handlers for the green and blue sliders do the same.
        /// </summary>
        private string __main_colr_valuechanged()
        {
            try
            {
                __main_cbcolor.SelectedIndex = 0;
                __main_panel.BackColor = System.Drawing.Color.FromArgb(__main_colr.Value, __main_colg.Value, __main_colb.Value);
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_colr_valuechanged");
                return "";
            }
        }
        private string __main_colg_valuechanged()
        {
            try
            {
                __main_cbcolor.SelectedIndex = 0;
                __main_panel.BackColor = System.Drawing.Color.FromArgb(__main_colr.Value, __main_colg.Value, __main_colb.Value);
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_colg_valuechanged");
                return "";
            }
        }
        /// <summary>
        /// Scrolls the form picture up by speed rows. It copies the form bitmap from y = h8*speed,
        /// height alto - h8, into __main_bm at y 0, then draws that buffer back onto the top of the
        /// form and refreshes it. With h8 5 and speed 4, content moves up 20 pixels.
        /// </summary>
        private string __main_paso()
        {
            try
            {
                // __main_mensaje leaves __main_rd and __main_ro at cell size, so they are reset to
                // the full buffer size first.
                __main_rd.X = 0;
                __main_rd.Y = 0;
                __main_rd.Width = ((int) ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul))));
                __main_rd.Height = ((int) (((var__main_alto == "" ? 0 : double.Parse(var__main_alto, cul)) - (var__main_h8 == "" ? 0 : double.Parse(var__main_h8, cul)))));
                __main_ro.Width = __main_bm.Width;
                __main_ro.Height = __main_bm.Height;
                __main_ro2.Y = ((int) (((var__main_h8 == "" ? 0 : double.Parse(var__main_h8, cul)) * __main_cbvel.Value)));
                // Form to buffer first, then buffer back to the form.
                __main_drawer2.DrawImage1(__main_f.MyBitmap, __main_ro2.Value, __main_rd2.Value, true);
                __main_drawer.DrawImage1(__main_bm.Value, __main_ro.Value, __main_rd.Value, true);
                __main_drawer.Refresh(__main_rd.Value);
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_paso");
                return "";
            }
        }
        /// <summary>
        /// Rebuilds the 64 LED-strip bitmaps in the current colour, each with six LEDs 10 pixels
        /// apart. Six nested 1-to-2 loops visit every on/off combination, with the outermost
        /// deciding the leftmost LED, and ledIndex fills __main_leds from 0 to 63. Index k lights
        /// LED i when bit 6-i of k is set; 37 = 100101 lights LEDs 1, 4 and 6.
        /// </summary>
        private string __main_cargacolor()
        {
            string green = "";
            string red = "";
            string grayRed = "";
            string threshold = "";
            string led1 = "";
            string led3 = "";
            string led4 = "";
            string led6 = "";
            string ledIndex = "";
            string blue = "";
            string led2 = "";
            string grayBlue = "";
            string grayGreen = "";
            string led5 = "";
            try
            {
                // Shows the wait cursor during the rebuild. It is reset at the end, or by
                // ShowError on failure.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                ledIndex = ((0).ToString(cul));
                // Clears the whole 60x10 work bitmap to black. The LEDs are drawn over it and the
                // gaps stay black.
                __main_pen.Color = System.Drawing.Color.FromArgb((-16777216));
                __main_drawer3.FillRectangle(__main_pen.Value, 0, 0, 60, 10);
                // Refreshes var__main_colorled from the combo before the channels are split.
                __main_colorines();
                red = (System.Math.Floor((var__main_colorled == "" ? 0 : double.Parse(var__main_colorled, cul)) / 65536).ToString(cul));
                green = (System.Math.Floor((((var__main_colorled == "" ? 0 : double.Parse(var__main_colorled, cul)) - ((red == "" ? 0 : double.Parse(red, cul)) * 65536)) / 256)).ToString(cul));
                blue = (((var__main_colorled == "" ? 0 : double.Parse(var__main_colorled, cul)) - ((red == "" ? 0 : double.Parse(red, cul)) * 65536) - ((green == "" ? 0 : double.Parse(green, cul)) * 256)).ToString(cul));
                __main_pen.Color = System.Drawing.Color.FromArgb(((int) (((red == "" ? 0 : double.Parse(red, cul))))), ((int) (((green == "" ? 0 : double.Parse(green, cul))))), ((int) (((blue == "" ? 0 : double.Parse(blue, cul))))));
                // Unlit colour per channel: the value minus 191 when it is at least 191, else 0.
                // The default 127, 221, 76 gives 0, 30, 0.
                threshold = ((191).ToString(cul));
                if (((red == "" ? 0 : double.Parse(red, cul)) >= (threshold == "" ? 0 : double.Parse(threshold, cul))))
                {
                    grayRed = (System.Convert.ToString(((red == "" ? 0 : double.Parse(red, cul)) - (threshold == "" ? 0 : double.Parse(threshold, cul))), System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    grayRed = ((0).ToString(cul));
                }
                if (((green == "" ? 0 : double.Parse(green, cul)) >= (threshold == "" ? 0 : double.Parse(threshold, cul))))
                {
                    grayGreen = (System.Convert.ToString(((green == "" ? 0 : double.Parse(green, cul)) - (threshold == "" ? 0 : double.Parse(threshold, cul))), System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    grayGreen = ((0).ToString(cul));
                }
                if (((blue == "" ? 0 : double.Parse(blue, cul)) >= (threshold == "" ? 0 : double.Parse(threshold, cul))))
                {
                    grayBlue = (System.Convert.ToString(((blue == "" ? 0 : double.Parse(blue, cul)) - (threshold == "" ? 0 : double.Parse(threshold, cul))), System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    grayBlue = ((0).ToString(cul));
                }
                __main_pengris.Color = System.Drawing.Color.FromArgb(((int) (((grayRed == "" ? 0 : double.Parse(grayRed, cul))))), ((int) (((grayGreen == "" ? 0 : double.Parse(grayGreen, cul))))), ((int) (((grayBlue == "" ? 0 : double.Parse(grayBlue, cul))))));
                // Squares mode draws 6x6 squares at x = 2, 12 and so on up to 52. Otherwise 7x7
                // ellipses are drawn through __main_rd3. A loop value of 2 means lit (pen) and 1
                // means unlit (pengris).
                if (__main_mode2.Checked)
                {
                    led1 = ((1).ToString(cul));
                    double step7 = 1;
                    double limit7 = 2;
                    double index7 = (led1 == "" ? 0 : double.Parse(led1, cul));
                    for (; ((step7 > 0) && (index7 <= limit7)) || ((step7 < 0) && (index7 >= limit7)); index7 += step7)
                    {
                        // The first pass (value 1) draws this LED unlit and the second (value 2)
                        // lit, and the inner loops run in full after each.
                        if ((led1 == "" ? 0 : double.Parse(led1, cul)) > 1)
                        {
                            __main_drawer3.FillRectangle(__main_pen.Value, 2, 2, 6, 6);
                        }
                        else
                        {
                            __main_drawer3.FillRectangle(__main_pengris.Value, 2, 2, 6, 6);
                        }
                        led2 = ((1).ToString(cul));
                        double step8 = 1;
                        double limit8 = 2;
                        double index8 = (led2 == "" ? 0 : double.Parse(led2, cul));
                        for (; ((step8 > 0) && (index8 <= limit8)) || ((step8 < 0) && (index8 >= limit8)); index8 += step8)
                        {
                            if ((led2 == "" ? 0 : double.Parse(led2, cul)) > 1)
                            {
                                __main_drawer3.FillRectangle(__main_pen.Value, 12, 2, 6, 6);
                            }
                            else
                            {
                                __main_drawer3.FillRectangle(__main_pengris.Value, 12, 2, 6, 6);
                            }
                            led3 = ((1).ToString(cul));
                            double step9 = 1;
                            double limit9 = 2;
                            double index9 = (led3 == "" ? 0 : double.Parse(led3, cul));
                            for (; ((step9 > 0) && (index9 <= limit9)) || ((step9 < 0) && (index9 >= limit9)); index9 += step9)
                            {
                                if ((led3 == "" ? 0 : double.Parse(led3, cul)) > 1)
                                {
                                    __main_drawer3.FillRectangle(__main_pen.Value, 22, 2, 6, 6);
                                }
                                else
                                {
                                    __main_drawer3.FillRectangle(__main_pengris.Value, 22, 2, 6, 6);
                                }
                                led4 = ((1).ToString(cul));
                                double step10 = 1;
                                double limit10 = 2;
                                double index10 = (led4 == "" ? 0 : double.Parse(led4, cul));
                                for (; ((step10 > 0) && (index10 <= limit10)) || ((step10 < 0) && (index10 >= limit10)); index10 += step10)
                                {
                                    if ((led4 == "" ? 0 : double.Parse(led4, cul)) > 1)
                                    {
                                        __main_drawer3.FillRectangle(__main_pen.Value, 32, 2, 6, 6);
                                    }
                                    else
                                    {
                                        __main_drawer3.FillRectangle(__main_pengris.Value, 32, 2, 6, 6);
                                    }
                                    led5 = ((1).ToString(cul));
                                    double step11 = 1;
                                    double limit11 = 2;
                                    double index11 = (led5 == "" ? 0 : double.Parse(led5, cul));
                                    for (; ((step11 > 0) && (index11 <= limit11)) || ((step11 < 0) && (index11 >= limit11)); index11 += step11)
                                    {
                                        if ((led5 == "" ? 0 : double.Parse(led5, cul)) > 1)
                                        {
                                            __main_drawer3.FillRectangle(__main_pen.Value, 42, 2, 6, 6);
                                        }
                                        else
                                        {
                                            __main_drawer3.FillRectangle(__main_pengris.Value, 42, 2, 6, 6);
                                        }
                                        led6 = ((1).ToString(cul));
                                        double step12 = 1;
                                        double limit12 = 2;
                                        double index12 = (led6 == "" ? 0 : double.Parse(led6, cul));
                                        for (; ((step12 > 0) && (index12 <= limit12)) || ((step12 < 0) && (index12 >= limit12)); index12 += step12)
                                        {
                                            if ((led6 == "" ? 0 : double.Parse(led6, cul)) > 1)
                                            {
                                                __main_drawer3.FillRectangle(__main_pen.Value, 52, 2, 6, 6);
                                            }
                                            else
                                            {
                                                __main_drawer3.FillRectangle(__main_pengris.Value, 52, 2, 6, 6);
                                            }
                                            // The finished bitmap passes through __main_image36
                                            // and is copied into a new Bitmap. Later drawing on
                                            // the shared work bitmap therefore leaves the stored
                                            // entry unchanged.
                                            __main_image36.MyBitmap = this.Other.GetBitmapFromString(__main_bml.Value);
                                            __main_leds[((int) ((ledIndex == "" ? 0 : double.Parse(ledIndex, cul))))] = new System.Drawing.Bitmap(__main_image36.MyBitmap);
                                            // ledIndex advances only in the innermost loop, 64
                                            // times in all.
                                            ledIndex = ((((ledIndex == "" ? 0 : double.Parse(ledIndex, cul)) + 1)).ToString(cul));
                                            led6 = (((index12) + step12).ToString(cul));
                                        }
                                        led5 = (((index11) + step11).ToString(cul));
                                    }
                                    led4 = (((index10) + step10).ToString(cul));
                                }
                                led3 = (((index9) + step9).ToString(cul));
                            }
                            led2 = (((index8) + step8).ToString(cul));
                        }
                        led1 = (((index7) + step7).ToString(cul));
                    }
                }
                else
                {
                    led1 = ((1).ToString(cul));
                    double step13 = 1;
                    double limit13 = 2;
                    double index13 = (led1 == "" ? 0 : double.Parse(led1, cul));
                    for (; ((step13 > 0) && (index13 <= limit13)) || ((step13 < 0) && (index13 >= limit13)); index13 += step13)
                    {
                        // Each loop level sets the shared rectangle's X just before its own draw,
                        // so the rectangle is correct for every LED.
                        __main_rd3.X = 2;
                        if ((led1 == "" ? 0 : double.Parse(led1, cul)) > 1)
                        {
                            __main_drawer3.FillEllipse(__main_pen.Value, __main_rd3.Value);
                        }
                        else
                        {
                            __main_drawer3.FillEllipse(__main_pengris.Value, __main_rd3.Value);
                        }
                        led2 = ((1).ToString(cul));
                        double step14 = 1;
                        double limit14 = 2;
                        double index14 = (led2 == "" ? 0 : double.Parse(led2, cul));
                        for (; ((step14 > 0) && (index14 <= limit14)) || ((step14 < 0) && (index14 >= limit14)); index14 += step14)
                        {
                            __main_rd3.X = 12;
                            if ((led2 == "" ? 0 : double.Parse(led2, cul)) > 1)
                            {
                                __main_drawer3.FillEllipse(__main_pen.Value, __main_rd3.Value);
                            }
                            else
                            {
                                __main_drawer3.FillEllipse(__main_pengris.Value, __main_rd3.Value);
                            }
                            led3 = ((1).ToString(cul));
                            double step15 = 1;
                            double limit15 = 2;
                            double index15 = (led3 == "" ? 0 : double.Parse(led3, cul));
                            for (; ((step15 > 0) && (index15 <= limit15)) || ((step15 < 0) && (index15 >= limit15)); index15 += step15)
                            {
                                __main_rd3.X = 22;
                                if ((led3 == "" ? 0 : double.Parse(led3, cul)) > 1)
                                {
                                    __main_drawer3.FillEllipse(__main_pen.Value, __main_rd3.Value);
                                }
                                else
                                {
                                    __main_drawer3.FillEllipse(__main_pengris.Value, __main_rd3.Value);
                                }
                                led4 = ((1).ToString(cul));
                                double step16 = 1;
                                double limit16 = 2;
                                double index16 = (led4 == "" ? 0 : double.Parse(led4, cul));
                                for (; ((step16 > 0) && (index16 <= limit16)) || ((step16 < 0) && (index16 >= limit16)); index16 += step16)
                                {
                                    __main_rd3.X = 32;
                                    if ((led4 == "" ? 0 : double.Parse(led4, cul)) > 1)
                                    {
                                        __main_drawer3.FillEllipse(__main_pen.Value, __main_rd3.Value);
                                    }
                                    else
                                    {
                                        __main_drawer3.FillEllipse(__main_pengris.Value, __main_rd3.Value);
                                    }
                                    led5 = ((1).ToString(cul));
                                    double step17 = 1;
                                    double limit17 = 2;
                                    double index17 = (led5 == "" ? 0 : double.Parse(led5, cul));
                                    for (; ((step17 > 0) && (index17 <= limit17)) || ((step17 < 0) && (index17 >= limit17)); index17 += step17)
                                    {
                                        __main_rd3.X = 42;
                                        if ((led5 == "" ? 0 : double.Parse(led5, cul)) > 1)
                                        {
                                            __main_drawer3.FillEllipse(__main_pen.Value, __main_rd3.Value);
                                        }
                                        else
                                        {
                                            __main_drawer3.FillEllipse(__main_pengris.Value, __main_rd3.Value);
                                        }
                                        led6 = ((1).ToString(cul));
                                        double step18 = 1;
                                        double limit18 = 2;
                                        double index18 = (led6 == "" ? 0 : double.Parse(led6, cul));
                                        for (; ((step18 > 0) && (index18 <= limit18)) || ((step18 < 0) && (index18 >= limit18)); index18 += step18)
                                        {
                                            __main_rd3.X = 52;
                                            if ((led6 == "" ? 0 : double.Parse(led6, cul)) > 1)
                                            {
                                                __main_drawer3.FillEllipse(__main_pen.Value, __main_rd3.Value);
                                            }
                                            else
                                            {
                                                __main_drawer3.FillEllipse(__main_pengris.Value, __main_rd3.Value);
                                            }
                                            __main_image36.MyBitmap = this.Other.GetBitmapFromString(__main_bml.Value);
                                            __main_leds[((int) ((ledIndex == "" ? 0 : double.Parse(ledIndex, cul))))] = new System.Drawing.Bitmap(__main_image36.MyBitmap);
                                            ledIndex = ((((ledIndex == "" ? 0 : double.Parse(ledIndex, cul)) + 1)).ToString(cul));
                                            led6 = (((index18) + step18).ToString(cul));
                                        }
                                        led5 = (((index17) + step17).ToString(cul));
                                    }
                                    led4 = (((index16) + step16).ToString(cul));
                                }
                                led3 = (((index15) + step15).ToString(cul));
                            }
                            led2 = (((index14) + step14).ToString(cul));
                        }
                        led1 = (((index13) + step13).ToString(cul));
                    }
                }
                // Restores the normal cursor after all 64 bitmaps are stored.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_cargacolor");
                return "";
            }
        }
        /// <summary>
        /// Runs __main_mensaje repeatedly while var__main_cerrar is "0" or empty. It then shows the
        /// options screen: the stored image drawn across the 3:4 area of the fore layer, with all
        /// option controls made visible.
        /// </summary>
        private string __main_inicio()
        {
            string imageHeight = "";
            try
            {
                // A do/while loop, so __main_mensaje is entered at least once even if the flag is
                // already "1".
                do
                {
                    __main_mensaje();
                }
                while (LCompareEqual(var__main_cerrar, ((0).ToString(cul))));
                // Height of the 3:4 area is ancho*4/3. The image spans y from (alto - height)/2 to
                // that value plus height minus 1; at 240x320 that is 0 to 319.
                imageHeight = (((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul)) / 3 * 4).ToString(cul));
                __main_f.drawImage(__main_f.foreGraphics, this.Other.GetBitmapFromString(__main_touchy[0]), 0, (int) ((((var__main_alto == "" ? 0 : double.Parse(var__main_alto, cul)) - (imageHeight == "" ? 0 : double.Parse(imageHeight, cul))) / 2)), (int) ((var__main_ancho == "" ? 0 : double.Parse(var__main_ancho, cul))), (int) (((((var__main_alto == "" ? 0 : double.Parse(var__main_alto, cul)) - (imageHeight == "" ? 0 : double.Parse(imageHeight, cul))) / 2) + (imageHeight == "" ? 0 : double.Parse(imageHeight, cul)) - 1)));
                // These are the same twelve controls __main_bok_click hides.
                __main_lmensaje.Visible = true;
                __main_mens.Visible = true;
                __main_cbcolor.Visible = true;
                __main_lcolor.Visible = true;
                __main_cbvel.Visible = true;
                __main_lvel.Visible = true;
                __main_bok.Visible = true;
                __main_bsalir.Visible = true;
                __main_teclado.Visible = true;
                __main_convm.Visible = true;
                __main_frases.Visible = true;
                __main_tab.Visible = true;
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_inicio");
                return "";
            }
        }
        /// <summary>
        /// Exit button. On the device, it restores AutoOrientation to 1 if start-up turned it off
        /// (var__main_orientacion "1"), then closes mainForm or, without one, calls CloseProgram.
        /// </summary>
        private string __main_bsalir_click()
        {
            string sensorKey = "";
            try
            {
                if (cPPC == "true")
                {
                    __main_reg.RootKey(2147483649u);
                    sensorKey = ("ControlPanel\\MotionSensor");
                    if (LCompareEqual(var__main_orientacion, ("1")))
                    {
                        __main_reg.SetDWordValue(sensorKey, "AutoOrientation", 1);
                    }
                }
                if (mainForm != null)
                {
                    mainForm.Close();
                }
                else
                {
                    CloseProgram();
                }
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_bsalir_click");
                return "";
            }
        }
        private string __main_colb_valuechanged()
        {
            try
            {
                __main_cbcolor.SelectedIndex = 0;
                __main_panel.BackColor = System.Drawing.Color.FromArgb(__main_colr.Value, __main_colg.Value, __main_colb.Value);
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_colb_valuechanged");
                return "";
            }
        }
        /// <summary>
        /// Combo handler. It recomputes the colour for the new entry and moves the sliders to it.
        /// </summary>
        private string __main_cbcolor_selectionchanged(string var__main_index, string var__main_value)
        {
            try
            {
                __main_colorines();
                __main_colr.Value = ((int) System.Math.Floor((var__main_colorled == "" ? 0 : double.Parse(var__main_colorled, cul)) / 65536));
                __main_colg.Value = ((int) System.Math.Floor((((var__main_colorled == "" ? 0 : double.Parse(var__main_colorled, cul)) - (__main_colr.Value * 65536)) / 256)));
                __main_colb.Value = ((int) ((var__main_colorled == "" ? 0 : double.Parse(var__main_colorled, cul)) - (__main_colr.Value * 65536) - (__main_colg.Value * 256)));
                // The slider handlers in this class set SelectedIndex to 0. Re-applying the passed
                // index keeps the chosen entry selected if they ran while the sliders moved.
                __main_cbcolor.SelectedIndex = ((int) ((var__main_index == "" ? 0 : double.Parse(var__main_index, cul))));
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_cbcolor_selectionchanged");
                return "";
            }
        }
        /// <summary>
        /// OK button. It paints the colour (1,1,1) over the screen on the fore layer, hides the
        /// options and clears the stop flag. It saves every setting to Config.cfg, rebuilds the LED
        /// bitmaps for the chosen colour and mode, shows the form and restarts the display loop.
        /// </summary>
        private string __main_bok_click()
        {
            string flag = "";
            try
            {
                // (1,1,1) is the value start-up gave to transColor. The -52 and +52 cancel, so the
                // full screen height is used.
                __main_f.line(__main_f.foreGraphics, (0), (0), System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52 + 52, System.Drawing.Color.FromArgb(1, 1, 1), true, true);
                __main_lmensaje.Visible = false;
                __main_mens.Visible = false;
                __main_cbcolor.Visible = false;
                __main_lcolor.Visible = false;
                __main_cbvel.Visible = false;
                __main_lvel.Visible = false;
                __main_bok.Visible = false;
                __main_bsalir.Visible = false;
                __main_teclado.Visible = false;
                __main_convm.Visible = false;
                __main_frases.Visible = false;
                __main_tab.Visible = false;
                // Must be "0" before __main_inicio runs, or its loop would stop after one pass.
                var__main_cerrar = ((0).ToString(cul));
                // Overwrites Config.cfg in the order __main_app_start reads it. The second line
                // packs the sliders as red*65536 + green*256 + blue.
                htStreams.Add("_main_c1", new CStreamWriter(System.IO.Path.Combine(b4pdir, "Config.cfg"), false, System.Text.Encoding.UTF8));
                ((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine((__main_cbcolor.SelectedIndex.ToString(cul)));
                ((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(((__main_colr.Value * 65536) + (__main_colg.Value * 256) + __main_colb.Value).ToString(cul));
                ((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine((__main_cbvel.Value.ToString(cul)));
                if (__main_convm.Checked)
                {
                    flag = ((1).ToString(cul));
                }
                else
                {
                    flag = ((0).ToString(cul));
                }
                ((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine((flag));
                // Mode line: 0 for circles (__main_mode1), 1 for squares.
                if (__main_mode1.Checked)
                {
                    flag = ((0).ToString(cul));
                }
                else
                {
                    flag = ((1).ToString(cul));
                }
                ((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine((flag));
                if (__main_invert.Checked)
                {
                    flag = ((1).ToString(cul));
                }
                else
                {
                    flag = ((0).ToString(cul));
                }
                ((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine((flag));
                ((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine((__main_mens.Text));
                // The writer is closed and the key removed, so __main_cargacolor and later saves
                // start with "_main_c1" free.
                if (htStreams.Contains("_main_c1"))
                {
                    ((IStream) htStreams["_main_c1"]).Close();
                    htStreams.Remove("_main_c1");
                    System.GC.Collect();
                }
                // The bitmaps are rebuilt before the loop restarts, so the new colour and mode
                // take effect at once.
                __main_cargacolor();
                __main_f.show();
                __main_inicio();
                return "";
            }
            catch (System.Exception __ex__)
            {
                ShowError(__ex__, "__main_bok_click");
                return "";
            }
        }
        /// <summary>
        /// Registers every sub in htSubs and builds the form and its controls with design-time
        /// positions, texts and colours. Most option controls start hidden, and __main_app_start
        /// later resizes them for the screen. Each control's name equals its htControls key.
        /// </summary>
        private void initialize()
        {
            // del2 wraps the subs that take two string arguments (the selection and mouse
            // handlers) and del0 the rest.
            htSubs.Add("__main_bok_click", new b4p.del0(__main_bok_click));
            htSubs.Add("__main_cbcolor_selectionchanged", new b4p.del2(__main_cbcolor_selectionchanged));
            htSubs.Add("__main_colb_valuechanged", new b4p.del0(__main_colb_valuechanged));
            htSubs.Add("__main_bsalir_click", new b4p.del0(__main_bsalir_click));
            htSubs.Add("__main_inicio", new b4p.del0(__main_inicio));
            htSubs.Add("__main_cargacolor", new b4p.del0(__main_cargacolor));
            htSubs.Add("__main_paso", new b4p.del0(__main_paso));
            htSubs.Add("__main_colg_valuechanged", new b4p.del0(__main_colg_valuechanged));
            htSubs.Add("__main_colr_valuechanged", new b4p.del0(__main_colr_valuechanged));
            htSubs.Add("__main_app_start", new b4p.del0(__main_app_start));
            htSubs.Add("__main_frases_click", new b4p.del0(__main_frases_click));
            htSubs.Add("__main_colorines", new b4p.del0(__main_colorines));
            htSubs.Add("__main_teclado_click", new b4p.del0(__main_teclado_click));
            htSubs.Add("__main_listafrases_selectionchanged", new b4p.del2(__main_listafrases_selectionchanged));
            htSubs.Add("__main_cbcolor_lostfocus", new b4p.del0(__main_cbcolor_lostfocus));
            htSubs.Add("__main_mensaje", new b4p.del0(__main_mensaje));
            htSubs.Add("__main_cbcolor_gotfocus", new b4p.del0(__main_cbcolor_gotfocus));
            htSubs.Add("__main_f_mousedown", new b4p.del2(__main_f_mousedown));
            __main_f = new Dbasic.EnhancedControls.CEnhancedForm(this);
            __main_f.name = ("__main_f");
            __main_f.Text = ("LED BANNER");
            // -16777216 is opaque black, and the background is also painted onto the form's
            // graphics right away.
            __main_f.BackColor = System.Drawing.Color.FromArgb((-16777216));
            __main_f.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_f.BackColor), 0, 0, __main_f.Width, __main_f.Height);
            __main_f.AddEvents();
            htControls.Add("__main_f", __main_f);
            // Panel2 and its children become page 2 of the tab during start-up.
            __main_panel2 = new Dbasic.EnhancedControls.CEnhancedPanel(this);
            __main_panel2.name = ("__main_panel2");
            __main_panel2.Left = 180;
            __main_panel2.Top = 200;
            __main_panel2.Width = 135;
            __main_panel2.Height = 120;
            __main_panel2.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_panel2.Enabled = true;
            __main_panel2.Visible = true;
            __main_panel2.AddEvents();
            __main_f.Controls.Add(__main_panel2);
            htControls.Add("__main_panel2", __main_panel2);
            __main_lvel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_lvel.name = ("__main_lvel");
            __main_lvel.Left = 0;
            __main_lvel.Top = 70;
            __main_lvel.Width = 35;
            __main_lvel.Height = 25;
            __main_lvel.Text = ("Vel.:");
            __main_lvel.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_lvel.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_lvel.Enabled = true;
            __main_lvel.Visible = false;
            __main_lvel.Font = new System.Drawing.Font(__main_lvel.Font.Name, (9), __main_lvel.Font.Style);
            __main_panel2.Controls.Add(__main_lvel);
            htControls.Add("__main_lvel", __main_lvel);
            __main_invert = new Dbasic.EnhancedControls.CEnhancedCheckBox(this);
            __main_invert.name = ("__main_invert");
            __main_invert.Left = 0;
            __main_invert.Top = 45;
            __main_invert.Width = 105;
            __main_invert.Height = 25;
            __main_invert.Text = ("Modo Invertido");
            __main_invert.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_invert.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_invert.Enabled = true;
            __main_invert.Visible = false;
            __main_invert.Checked = false;
            __main_invert.Font = new System.Drawing.Font(__main_invert.Font.Name, (9), __main_invert.Font.Style);
            __main_invert.AddEvents();
            __main_panel2.Controls.Add(__main_invert);
            htControls.Add("__main_invert", __main_invert);
            __main_mode2 = new Dbasic.EnhancedControls.CEnhancedRadioBtn(this);
            __main_mode2.name = ("__main_mode2");
            __main_mode2.Left = 0;
            __main_mode2.Top = 20;
            __main_mode2.Width = 105;
            __main_mode2.Height = 25;
            __main_mode2.Text = ("Cuadrados");
            __main_mode2.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_mode2.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_mode2.Enabled = true;
            __main_mode2.Visible = true;
            __main_mode2.Checked = false;
            __main_mode2.Font = new System.Drawing.Font(__main_mode2.Font.Name, (9), __main_mode2.Font.Style);
            __main_mode2.AddEvents();
            __main_panel2.Controls.Add(__main_mode2);
            htControls.Add("__main_mode2", __main_mode2);
            __main_mode1 = new Dbasic.EnhancedControls.CEnhancedRadioBtn(this);
            __main_mode1.name = ("__main_mode1");
            __main_mode1.Left = 0;
            __main_mode1.Top = 0;
            __main_mode1.Width = 105;
            __main_mode1.Height = 25;
            __main_mode1.Text = ("Circulos");
            __main_mode1.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_mode1.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_mode1.Enabled = true;
            __main_mode1.Visible = true;
            // Circles is checked by default, so the LED bitmaps use ellipses unless Config.cfg
            // selects squares.
            __main_mode1.Checked = true;
            __main_mode1.Font = new System.Drawing.Font(__main_mode1.Font.Name, (9), __main_mode1.Font.Style);
            __main_mode1.AddEvents();
            __main_panel2.Controls.Add(__main_mode1);
            htControls.Add("__main_mode1", __main_mode1);
            // Colour preview panel. Its BackColor follows the sliders.
            __main_panel = new Dbasic.EnhancedControls.CEnhancedPanel(this);
            __main_panel.name = ("__main_panel");
            __main_panel.Left = 75;
            __main_panel.Top = 205;
            __main_panel.Width = 80;
            __main_panel.Height = 80;
            __main_panel.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_panel.Enabled = true;
            __main_panel.Visible = true;
            __main_panel.AddEvents();
            __main_f.Controls.Add(__main_panel);
            htControls.Add("__main_panel", __main_panel);
            __main_lb = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_lb.name = ("__main_lb");
            __main_lb.Left = 60;
            __main_lb.Top = 230;
            __main_lb.Width = 20;
            __main_lb.Height = 22;
            __main_lb.Text = ("B");
            __main_lb.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_lb.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_lb.Enabled = true;
            __main_lb.Visible = true;
            __main_lb.Font = new System.Drawing.Font(__main_lb.Font.Name, (9), __main_lb.Font.Style);
            __main_f.Controls.Add(__main_lb);
            htControls.Add("__main_lb", __main_lb);
            __main_lg = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_lg.name = ("__main_lg");
            __main_lg.Left = 40;
            __main_lg.Top = 230;
            __main_lg.Width = 20;
            __main_lg.Height = 22;
            __main_lg.Text = ("G");
            __main_lg.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_lg.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_lg.Enabled = true;
            __main_lg.Visible = true;
            __main_lg.Font = new System.Drawing.Font(__main_lg.Font.Name, (9), __main_lg.Font.Style);
            __main_f.Controls.Add(__main_lg);
            htControls.Add("__main_lg", __main_lg);
            __main_lr = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_lr.name = ("__main_lr");
            __main_lr.Left = 20;
            __main_lr.Top = 230;
            __main_lr.Width = 20;
            __main_lr.Height = 22;
            __main_lr.Text = ("R");
            __main_lr.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_lr.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_lr.Enabled = true;
            __main_lr.Visible = true;
            __main_lr.Font = new System.Drawing.Font(__main_lr.Font.Name, (9), __main_lr.Font.Style);
            __main_f.Controls.Add(__main_lr);
            htControls.Add("__main_lr", __main_lr);
            // Hidden image control, used only as a pass-through when __main_cargacolor stores each
            // LED bitmap.
            __main_image36 = new Dbasic.EnhancedControls.CEnhancedImage(this);
            __main_image36.name = ("__main_image36");
            __main_image36.Left = 5;
            __main_image36.Top = 110;
            __main_image36.Width = 60;
            __main_image36.Height = 10;
            __main_image36.BackColor = System.Drawing.Color.FromArgb((-16777216));
            __main_image36.Enabled = true;
            __main_image36.Visible = false;
            __main_image36.MyImageMode = ("cCenterImage");
            __main_image36.AddEvents();
            __main_f.Controls.Add(__main_image36);
            htControls.Add("__main_image36", __main_image36);
            // Hidden timing boxes: __main_t2 receives each play's duration and __main_t1 keeps the
            // smallest so far, starting at 100.
            __main_t2 = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
            __main_t2.name = ("__main_t2");
            __main_t2.Left = 160;
            __main_t2.Top = 60;
            __main_t2.Width = 75;
            __main_t2.Height = 22;
            __main_t2.Text = ("TextBox3");
            __main_t2.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_t2.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_t2.Enabled = true;
            __main_t2.Visible = false;
            __main_t2.Font = new System.Drawing.Font(__main_t2.Font.Name, (9), __main_t2.Font.Style);
            __main_t2.multiline = false;
            __main_t2.AddEvents();
            __main_f.Controls.Add(__main_t2);
            htControls.Add("__main_t2", __main_t2);
            __main_t1 = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
            __main_t1.name = ("__main_t1");
            __main_t1.Left = 5;
            __main_t1.Top = 60;
            __main_t1.Width = 75;
            __main_t1.Height = 22;
            __main_t1.Text = ("100");
            __main_t1.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_t1.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_t1.Enabled = true;
            __main_t1.Visible = false;
            __main_t1.Font = new System.Drawing.Font(__main_t1.Font.Name, (9), __main_t1.Font.Style);
            __main_t1.multiline = false;
            __main_t1.AddEvents();
            __main_f.Controls.Add(__main_t1);
            htControls.Add("__main_t1", __main_t1);
            // Phrase list, hidden until the phrase button is pressed. Its events are added after
            // it is registered.
            __main_listafrases = new Dbasic.EnhancedControls.CEnhancedListBox(this);
            __main_listafrases.name = ("__main_listafrases");
            __main_listafrases.Left = 20;
            __main_listafrases.Top = 20;
            __main_listafrases.Width = 200;
            __main_listafrases.Height = 25;
            __main_listafrases.Text = ("");
            __main_listafrases.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_listafrases.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_listafrases.Enabled = true;
            __main_listafrases.Visible = false;
            __main_listafrases.Font = new System.Drawing.Font(__main_listafrases.Font.Name, (9), __main_listafrases.Font.Style);
            __main_f.Controls.Add(__main_listafrases);
            htControls.Add("__main_listafrases", __main_listafrases);
            __main_listafrases.AddEvents();
            __main_frases = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
            __main_frases.name = ("__main_frases");
            __main_frases.Left = 145;
            __main_frases.Top = 95;
            __main_frases.Width = 35;
            __main_frases.Height = 30;
            __main_frases.Text = ("");
            __main_frases.BackColor = System.Drawing.Color.FromArgb((-2830136));
            __main_frases.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_frases.imageMode = ("cStretchImage");
            __main_frases.Transparent = false;
            __main_frases.Enabled = true;
            __main_frases.Visible = false;
            // Button images come from embedded resources, looked up by name.
            __main_frases.MyBitmap = this.Other.GetBitmapFromResource(("b4p.imagenes\\frases.png"));
            __main_frases.Font = new System.Drawing.Font(__main_frases.Font.Name, (9), __main_frases.Font.Style);
            __main_frases.AddEvents();
            __main_f.Controls.Add(__main_frases);
            htControls.Add("__main_frases", __main_frases);
            __main_convm = new Dbasic.EnhancedControls.CEnhancedCheckBox(this);
            __main_convm.name = ("__main_convm");
            __main_convm.Left = 5;
            __main_convm.Top = 80;
            __main_convm.Width = 85;
            __main_convm.Height = 22;
            __main_convm.Text = ("abc = ABC");
            __main_convm.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_convm.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_convm.Enabled = true;
            __main_convm.Visible = false;
            __main_convm.Checked = false;
            __main_convm.Font = new System.Drawing.Font(__main_convm.Font.Name, (9), __main_convm.Font.Style);
            __main_convm.AddEvents();
            __main_f.Controls.Add(__main_convm);
            htControls.Add("__main_convm", __main_convm);
            __main_teclado = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
            __main_teclado.name = ("__main_teclado");
            __main_teclado.Left = 140;
            __main_teclado.Top = 145;
            __main_teclado.Width = 36;
            __main_teclado.Height = 24;
            __main_teclado.Text = ("");
            __main_teclado.BackColor = System.Drawing.Color.FromArgb((-16777216));
            __main_teclado.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_teclado.imageMode = ("cStretchImage");
            __main_teclado.Transparent = false;
            __main_teclado.Enabled = true;
            __main_teclado.Visible = false;
            __main_teclado.MyBitmap = this.Other.GetBitmapFromResource(("b4p.imagenes\\teclado.png"));
            __main_teclado.Font = new System.Drawing.Font(__main_teclado.Font.Name, (9), __main_teclado.Font.Style);
            __main_teclado.AddEvents();
            __main_f.Controls.Add(__main_teclado);
            htControls.Add("__main_teclado", __main_teclado);
            __main_lcolor = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_lcolor.name = ("__main_lcolor");
            __main_lcolor.Left = 10;
            __main_lcolor.Top = 10;
            __main_lcolor.Width = 35;
            __main_lcolor.Height = 25;
            __main_lcolor.Text = ("Color");
            __main_lcolor.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_lcolor.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_lcolor.Enabled = true;
            __main_lcolor.Visible = false;
            __main_lcolor.Font = new System.Drawing.Font(__main_lcolor.Font.Name, (9), __main_lcolor.Font.Style);
            __main_f.Controls.Add(__main_lcolor);
            htControls.Add("__main_lcolor", __main_lcolor);
            // Colour combo. The item order must match the index-to-value table in
            // __main_colorines, with entry 0 meaning the slider colour.
            __main_cbcolor = new Dbasic.EnhancedControls.CEnhancedCombo(this);
            __main_cbcolor.name = ("__main_cbcolor");
            __main_cbcolor.Left = 45;
            __main_cbcolor.Top = 10;
            __main_cbcolor.Width = 60;
            __main_cbcolor.Height = 22;
            __main_cbcolor.Text = ("");
            __main_cbcolor.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_cbcolor.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_cbcolor.Enabled = true;
            __main_cbcolor.Visible = false;
            __main_cbcolor.Font = new System.Drawing.Font(__main_cbcolor.Font.Name, (9), __main_cbcolor.Font.Style);
            __main_cbcolor.Items.Add(("Personalizado"));
            __main_cbcolor.Items.Add(("Absenta"));
            __main_cbcolor.Items.Add(("Aguamarina"));
            __main_cbcolor.Items.Add(("Alabastro"));
            __main_cbcolor.Items.Add(("Alazán"));
            __main_cbcolor.Items.Add(("Albaricoque"));
            __main_cbcolor.Items.Add(("Almendra"));
            __main_cbcolor.Items.Add(("Almendra Pálido"));
            __main_cbcolor.Items.Add(("Amaranto"));
            __main_cbcolor.Items.Add(("Amargamiel"));
            __main_cbcolor.Items.Add(("Amarillo"));
            __main_cbcolor.Items.Add(("Amarillo Cromo"));
            __main_cbcolor.Items.Add(("Amarillo Quinoleína"));
            __main_cbcolor.Items.Add(("Amarillo Ocaso"));
            __main_cbcolor.Items.Add(("Amarillo Verdoso"));
            __main_cbcolor.Items.Add(("Amatista"));
            __main_cbcolor.Items.Add(("Ámbar"));
            __main_cbcolor.Items.Add(("Ambrosía"));
            __main_cbcolor.Items.Add(("Annato"));
            __main_cbcolor.Items.Add(("Añil"));
            __main_cbcolor.Items.Add(("Arsénico"));
            __main_cbcolor.Items.Add(("Azafrán"));
            __main_cbcolor.Items.Add(("Azul"));
            __main_cbcolor.Items.Add(("Azul Acero"));
            __main_cbcolor.Items.Add(("Azul Alicia"));
            __main_cbcolor.Items.Add(("Azul Cadete"));
            __main_cbcolor.Items.Add(("Azul Cobalto"));
            __main_cbcolor.Items.Add(("Azul Egipcio"));
            __main_cbcolor.Items.Add(("Azul Maya"));
            __main_cbcolor.Items.Add(("Azul Sulfán"));
            __main_cbcolor.Items.Add(("Azul Verdoso"));
            __main_cbcolor.Items.Add(("Azur"));
            __main_cbcolor.Items.Add(("Beige"));
            __main_cbcolor.Items.Add(("Berenjena"));
            __main_cbcolor.Items.Add(("Bermellón"));
            __main_cbcolor.Items.Add(("Bisque"));
            __main_cbcolor.Items.Add(("Blanco"));
            __main_cbcolor.Items.Add(("Blanco España"));
            __main_cbcolor.Items.Add(("Bronce"));
            __main_cbcolor.Items.Add(("Caeruléum"));
            __main_cbcolor.Items.Add(("Calabaza"));
            __main_cbcolor.Items.Add(("Canario"));
            __main_cbcolor.Items.Add(("Canelo"));
            __main_cbcolor.Items.Add(("Caoba"));
            __main_cbcolor.Items.Add(("Caqui"));
            __main_cbcolor.Items.Add(("Caramelo"));
            __main_cbcolor.Items.Add(("Cardo"));
            __main_cbcolor.Items.Add(("Carmesí"));
            __main_cbcolor.Items.Add(("Carmín Alizarina"));
            __main_cbcolor.Items.Add(("Castaño Rojizo"));
            __main_cbcolor.Items.Add(("Castor"));
            __main_cbcolor.Items.Add(("Celeste"));
            __main_cbcolor.Items.Add(("Cerceta"));
            __main_cbcolor.Items.Add(("Cereza"));
            __main_cbcolor.Items.Add(("Cerulean"));
            __main_cbcolor.Items.Add(("Cerúleo"));
            __main_cbcolor.Items.Add(("Cian"));
            __main_cbcolor.Items.Add(("Cinzolino"));
            __main_cbcolor.Items.Add(("Ciruela"));
            __main_cbcolor.Items.Add(("Clorofila"));
            __main_cbcolor.Items.Add(("Cobre"));
            __main_cbcolor.Items.Add(("Coral"));
            __main_cbcolor.Items.Add(("Crema"));
            __main_cbcolor.Items.Add(("Crudo"));
            __main_cbcolor.Items.Add(("Chartreuse"));
            __main_cbcolor.Items.Add(("Chocolate"));
            __main_cbcolor.Items.Add(("Denim"));
            __main_cbcolor.Items.Add(("Diente de León"));
            __main_cbcolor.Items.Add(("Encaje Antiguo"));
            __main_cbcolor.Items.Add(("Encarnación"));
            __main_cbcolor.Items.Add(("Escarlata"));
            __main_cbcolor.Items.Add(("Esmeralda"));
            __main_cbcolor.Items.Add(("Espárrago"));
            __main_cbcolor.Items.Add(("Frambuesa"));
            __main_cbcolor.Items.Add(("Fresa"));
            __main_cbcolor.Items.Add(("Fucsia"));
            __main_cbcolor.Items.Add(("Gamboge"));
            __main_cbcolor.Items.Add(("Gris"));
            __main_cbcolor.Items.Add(("Gris Payne"));
            __main_cbcolor.Items.Add(("Gris Oscuro"));
            __main_cbcolor.Items.Add(("Gris Pizarra"));
            __main_cbcolor.Items.Add(("Gris Plomo"));
            __main_cbcolor.Items.Add(("Helecho"));
            __main_cbcolor.Items.Add(("Jade"));
            __main_cbcolor.Items.Add(("Ladrillo"));
            __main_cbcolor.Items.Add(("Latón"));
            __main_cbcolor.Items.Add(("Latón Antiguo"));
            __main_cbcolor.Items.Add(("Lavanda"));
            __main_cbcolor.Items.Add(("Lavanda Azulado"));
            __main_cbcolor.Items.Add(("Lavanda"));
            __main_cbcolor.Items.Add(("Lavender"));
            __main_cbcolor.Items.Add(("Leopardado"));
            __main_cbcolor.Items.Add(("Lila"));
            __main_cbcolor.Items.Add(("Lima"));
            __main_cbcolor.Items.Add(("Limón"));
            __main_cbcolor.Items.Add(("Lino"));
            __main_cbcolor.Items.Add(("Madera"));
            __main_cbcolor.Items.Add(("Magenta"));
            __main_cbcolor.Items.Add(("Magnolia"));
            __main_cbcolor.Items.Add(("Maíz"));
            __main_cbcolor.Items.Add(("Malva"));
            __main_cbcolor.Items.Add(("Malva(2)"));
            __main_cbcolor.Items.Add(("Mandarina"));
            __main_cbcolor.Items.Add(("Marfil"));
            __main_cbcolor.Items.Add(("Marrón"));
            __main_cbcolor.Items.Add(("Marrón Topo"));
            __main_cbcolor.Items.Add(("Mauve"));
            __main_cbcolor.Items.Add(("Melocotón"));
            __main_cbcolor.Items.Add(("Menta"));
            __main_cbcolor.Items.Add(("Miel"));
            __main_cbcolor.Items.Add(("Morado"));
            __main_cbcolor.Items.Add(("Mostaza"));
            __main_cbcolor.Items.Add(("Nácar"));
            __main_cbcolor.Items.Add(("Naranja"));
            __main_cbcolor.Items.Add(("Nieve"));
            __main_cbcolor.Items.Add(("Ocre"));
            __main_cbcolor.Items.Add(("Ocre Amarillo"));
            __main_cbcolor.Items.Add(("Ocre Rojo"));
            __main_cbcolor.Items.Add(("Oliva"));
            __main_cbcolor.Items.Add(("Opalino"));
            __main_cbcolor.Items.Add(("Orange Peel"));
            __main_cbcolor.Items.Add(("Oro"));
            __main_cbcolor.Items.Add(("Oro Viejo"));
            __main_cbcolor.Items.Add(("Orquídea"));
            __main_cbcolor.Items.Add(("Óxido"));
            __main_cbcolor.Items.Add(("Papaya"));
            __main_cbcolor.Items.Add(("Pera"));
            __main_cbcolor.Items.Add(("Peridot"));
            __main_cbcolor.Items.Add(("Persimonio"));
            __main_cbcolor.Items.Add(("Pink"));
            __main_cbcolor.Items.Add(("Pistacho"));
            __main_cbcolor.Items.Add(("Plata"));
            __main_cbcolor.Items.Add(("Púrpura"));
            __main_cbcolor.Items.Add(("Riboflavina"));
            __main_cbcolor.Items.Add(("Rojo"));
            __main_cbcolor.Items.Add(("Rojo Cadmio"));
            __main_cbcolor.Items.Add(("Rojo Sevilla"));
            __main_cbcolor.Items.Add(("Rojo Indio"));
            __main_cbcolor.Items.Add(("Rojo Remolacha"));
            __main_cbcolor.Items.Add(("Rosa"));
            __main_cbcolor.Items.Add(("Rosa Fucsia"));
            __main_cbcolor.Items.Add(("Rubí"));
            __main_cbcolor.Items.Add(("Salmón"));
            __main_cbcolor.Items.Add(("Sepia"));
            __main_cbcolor.Items.Add(("Siena"));
            __main_cbcolor.Items.Add(("Solidago"));
            __main_cbcolor.Items.Add(("Tartracina"));
            __main_cbcolor.Items.Add(("Té Verde"));
            __main_cbcolor.Items.Add(("Terracota"));
            __main_cbcolor.Items.Add(("Tomate"));
            __main_cbcolor.Items.Add(("Trigo"));
            __main_cbcolor.Items.Add(("Turquesa"));
            __main_cbcolor.Items.Add(("Verde"));
            __main_cbcolor.Items.Add(("Verde Amarillento"));
            __main_cbcolor.Items.Add(("Verde Bosque"));
            __main_cbcolor.Items.Add(("Verde Camuflaje"));
            __main_cbcolor.Items.Add(("Verde Caribe"));
            __main_cbcolor.Items.Add(("Verde Cazador"));
            __main_cbcolor.Items.Add(("Verde Esmeralda"));
            __main_cbcolor.Items.Add(("Verde Lima"));
            __main_cbcolor.Items.Add(("Verde Malaquita"));
            __main_cbcolor.Items.Add(("Verde Manzana"));
            __main_cbcolor.Items.Add(("Verde Musgo"));
            __main_cbcolor.Items.Add(("Verde Veronés"));
            __main_cbcolor.Items.Add(("Violeta"));
            __main_cbcolor.Items.Add(("Violeta Claro"));
            __main_cbcolor.Items.Add(("Violín"));
            __main_cbcolor.Items.Add(("Wisteria"));
            __main_cbcolor.Items.Add(("Zanahoria"));
            __main_cbcolor.Items.Add(("Zinnwaldita"));
            __main_f.Controls.Add(__main_cbcolor);
            htControls.Add("__main_cbcolor", __main_cbcolor);
            __main_cbcolor.AddEvents();
            __main_lmensaje = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_lmensaje.name = ("__main_lmensaje");
            __main_lmensaje.Left = 20;
            __main_lmensaje.Top = 135;
            __main_lmensaje.Width = 75;
            __main_lmensaje.Height = 25;
            __main_lmensaje.Text = ("OPCIONES");
            __main_lmensaje.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_lmensaje.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_lmensaje.Enabled = true;
            __main_lmensaje.Visible = false;
            __main_lmensaje.Font = new System.Drawing.Font(__main_lmensaje.Font.Name, (14), __main_lmensaje.Font.Style);
            __main_f.Controls.Add(__main_lmensaje);
            htControls.Add("__main_lmensaje", __main_lmensaje);
            __main_bsalir = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
            __main_bsalir.name = ("__main_bsalir");
            __main_bsalir.Left = 115;
            __main_bsalir.Top = 185;
            __main_bsalir.Width = 85;
            __main_bsalir.Height = 30;
            __main_bsalir.Text = ("Salir");
            __main_bsalir.BackColor = System.Drawing.Color.FromArgb((-2830136));
            __main_bsalir.ForeColor = System.Drawing.Color.FromArgb((-1));
            __main_bsalir.imageMode = ("cStretchImage");
            __main_bsalir.Transparent = false;
            __main_bsalir.Enabled = true;
            __main_bsalir.Visible = false;
            __main_bsalir.MyBitmap = this.Other.GetBitmapFromResource(("b4p.imagenes\\boton.png"));
            __main_bsalir.Font = new System.Drawing.Font(__main_bsalir.Font.Name, (9), __main_bsalir.Font.Style);
            __main_bsalir.AddEvents();
            __main_f.Controls.Add(__main_bsalir);
            htControls.Add("__main_bsalir", __main_bsalir);
            __main_bok = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
            __main_bok.name = ("__main_bok");
            __main_bok.Left = 20;
            __main_bok.Top = 180;
            __main_bok.Width = 85;
            __main_bok.Height = 30;
            __main_bok.Text = ("OK");
            __main_bok.BackColor = System.Drawing.Color.FromArgb((-2830136));
            __main_bok.ForeColor = System.Drawing.Color.FromArgb((-1));
            __main_bok.imageMode = ("cStretchImage");
            __main_bok.Transparent = false;
            __main_bok.Enabled = true;
            __main_bok.Visible = false;
            __main_bok.MyBitmap = this.Other.GetBitmapFromResource(("b4p.imagenes\\boton.png"));
            __main_bok.Font = new System.Drawing.Font(__main_bok.Font.Name, (9), __main_bok.Font.Style);
            __main_bok.AddEvents();
            __main_f.Controls.Add(__main_bok);
            htControls.Add("__main_bok", __main_bok);
            // Multi-line message text box. Its text is restored from the last section of
            // Config.cfg.
            __main_mens = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
            __main_mens.name = ("__main_mens");
            __main_mens.Left = 95;
            __main_mens.Top = 95;
            __main_mens.Width = 75;
            __main_mens.Height = 22;
            __main_mens.Text = ("ABCD");
            __main_mens.BackColor = System.Drawing.Color.FromArgb((-1));
            __main_mens.ForeColor = System.Drawing.Color.FromArgb((-16777216));
            __main_mens.Enabled = true;
            __main_mens.Visible = false;
            __main_mens.Font = new System.Drawing.Font(__main_mens.Font.Name, (9), __main_mens.Font.Style);
            __main_mens.multiline = true;
            __main_mens.AddEvents();
            __main_f.Controls.Add(__main_mens);
            htControls.Add("__main_mens", __main_mens);
            // The plain lists are registered in htControls too, so CloseProgram drops them along
            // with the controls.
            __main_touchy = new System.Collections.ArrayList();
            htControls.Add("__main_touchy", __main_touchy);
            __main_leds = new System.Collections.ArrayList();
            htControls.Add("__main_leds", __main_leds);
        }
    }
}
