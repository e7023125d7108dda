namespace LedBanner.Tests
{
    // Starts Dbasic.b4p on its own thread, as Main does, in the folder of LedBanner.exe, and acts on its
    // form on the form's thread. Every wait has a time-out: an error dialog blocks the form's thread.
    public sealed class Banner : System.IDisposable
    {
        /// <summary>
        /// The tests write the program's input files into this folder, the one holding the assembly
        /// of Dbasic.b4p.
        /// </summary>
        public static readonly string Folder = System.IO.Path.GetDirectoryName(new System.Uri(typeof(Dbasic.b4p).Assembly.CodeBase).LocalPath);
        /// <summary>
        /// The object exists before its constructor runs, so the test holds it (and reaches
        /// mainForm through Form) while the constructor is still running on Thread.
        /// </summary>
        public readonly Dbasic.b4p Program = (Dbasic.b4p) System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Dbasic.b4p));
        public readonly System.Threading.Thread Thread;

        // Lays out the files the program reads (null: no such file), then starts it.
        public Banner(string config = null, string phrases = null)
        {
            Write("Config.cfg", config);
            Write("Frases.txt", phrases);
            Thread = new System.Threading.Thread(delegate ()
            {
                // This runs b4p's constructor on the object already made, with no command-line
                // arguments.
                typeof(Dbasic.b4p).GetConstructor(new[] { typeof(string[]) }).Invoke(Program, new object[] { new string[0] });
            });
            // WinForms forms need a single-threaded apartment.
            Thread.SetApartmentState(System.Threading.ApartmentState.STA);
            // If the program hangs, its thread does not keep the test process alive.
            Thread.IsBackground = true;
            Thread.Start();
        }

        public static void Write(string file, string text)
        {
            string path = System.IO.Path.Combine(Folder, file);
            // Deleting first means that a null text leaves no file from an earlier test.
            // File.Delete does not throw when the file is missing.
            System.IO.File.Delete(path);
            if (text != null)
            {
                System.IO.File.WriteAllText(path, text);
            }
        }

        public Dbasic.EnhancedControls.CEnhancedForm Form
        {
            get
            {
                return Program.mainForm;
            }
        }

        public T Get<T>(string field)
        {
            return (T) typeof(Dbasic.b4p).GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Program);
        }

        // Runs on the form's thread and waits for it.
        public T On<T>(System.Func<T> action)
        {
            // The delegate returns object, so EndInvoke can hand back the action's value.
            System.IAsyncResult done = Post(delegate { return (object) action(); });
            Xunit.Assert.True(done.AsyncWaitHandle.WaitOne(30000), "the form's thread did not answer (an error dialog?)");
            return (T) Form.EndInvoke(done);
        }

        public void On(System.Action action)
        {
            // The 0 is returned only so that the generic overload can be reused.
            On(delegate { action(); return 0; });
        }

        // Runs on the form's thread without waiting, as a click that starts the banner does not return.
        public System.IAsyncResult Post(System.Func<object> action)
        {
            // Form stays null until the program shows its first form, and BeginInvoke needs a
            // handle. Start-up gets 60 seconds.
            Until(() => Form != null && Form.IsHandleCreated, 60);
            return Form.BeginInvoke(action);
        }

        public static void Until(System.Func<bool> condition, int seconds = 30)
        {
            System.DateTime end = System.DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Xunit.Assert.True(System.DateTime.Now < end, "timed out waiting");
                System.Threading.Thread.Sleep(100);
            }
        }

        public static void Raise(object control, string method, System.EventArgs e)
        {
            // This calls the protected OnXxx method to simulate input, picking the overload by the
            // exact type of e.
            control.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        // A tap on the screen; waits for the options to show.
        public void Tap()
        {
            // (120, 160) is the centre of the 240 x 320 client area.
            On(() => Raise(Form, "OnMouseDown", new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 120, 160, 0)));
            Until(() => On(() => Get<TabControl.TabControl>("__main_tab").Visible));
        }

        // The 64 rows of 48 LEDs on the screen, from the top: '1' lit in this colour, '0' unlit in the
        // dim colour that cargacolor makes of it, '?' neither (not drawn yet); read at each LED's centre.
        public string[] Screen(System.Drawing.Color lit)
        {
            System.Drawing.Color dim = Dim(lit);
            return On(delegate
            {
                string[] rows = new string[64];
                for (int row = 0; row < 64; row++)
                {
                    for (int led = 0; led < 48; led++)
                    {
                        // Each LED covers 5 x 5 pixels, so 48 x 5 = 240 and 64 x 5 = 320 fill the
                        // client area. For example, LED 3 of row 10 is read at pixel (17, 52).
                        int argb = Form.MyBitmap.GetPixel(led * 5 + 2, row * 5 + 2).ToArgb();
                        rows[row] += argb == lit.ToArgb() ? '1' : argb == dim.ToArgb() ? '0' : '?';
                    }
                }
                return rows;
            });
        }

        public static System.Drawing.Color Dim(System.Drawing.Color lit)
        {
            // Each channel loses 191, with a floor of 0, and alpha is 255. For example, red (255,
            // 0, 0) gives (64, 0, 0).
            return System.Drawing.Color.FromArgb(System.Math.Max(lit.R - 191, 0), System.Math.Max(lit.G - 191, 0), System.Math.Max(lit.B - 191, 0));
        }

        // The LED rows of a message's glyphs in Fuente.clb, a row a string as Screen gives them.
        public static System.Collections.Generic.List<string> Glyphs(string message)
        {
            string[] font = System.IO.File.ReadAllLines(System.IO.Path.Combine(Folder, "Fuente.clb"));
            System.Collections.Generic.List<string> rows = new System.Collections.Generic.List<string>();
            foreach (char letter in message)
            {
                string glyph = font[letter - 32];
                // Every 16 characters make one row: 8 two-digit decimal codes of 6 bits each, from
                // 32 down to 1, giving 48 LEDs. For example, "63" gives 111111 and "01" gives
                // 000001.
                for (int start = 0; start < glyph.Length; start += 16)
                {
                    string row = "";
                    for (int code = 0; code < 8; code++)
                    {
                        int value = int.Parse(glyph.Substring(start + code * 2, 2));
                        for (int bit = 32; bit > 0; bit /= 2)
                        {
                            row += (value & bit) != 0 ? '1' : '0';
                        }
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        // Stops the program as a user does: a tap if the banner runs, then Salir; waits for its thread to end.
        public void Dispose()
        {
            // This step is skipped when the program has already ended or its form is closed.
            if (Thread.IsAlive && Form != null && !Form.IsDisposed)
            {
                // The Salir button sits on the options tab, which only a tap shows.
                if (!On(() => Get<TabControl.TabControl>("__main_tab").Visible))
                {
                    Tap();
                }
                On(() => Get<Dbasic.EnhancedControls.CEnhancedImageButton>("__main_bsalir").PerformClick());
            }
            Xunit.Assert.True(Thread.Join(30000), "the program's thread did not end");
        }
    }
}
