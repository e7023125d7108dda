/*
 * These tests start the LED banner program through the Banner harness and check it from outside:
 * what scrolls on its screen, how its LEDs are drawn, what its option controls hold, and which
 * files it writes to Banner.Folder. Each test builds a Banner, optionally from config text and
 * phrases text. It waits for scrolling or a form, and runs every control access inside On or Post.
 * It then disposes the Banner, or lets Salir end its thread. Parallel runs are turned off because
 * tests share the files in Banner.Folder, and one test moves a data file away for a while.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LedBanner.Tests
{
    // Each test starts the program as Main does and uses it as a person would: the banner scrolls from
    // start; a tap stops it and shows the options; OK saves them and scrolls again; Salir ends the program.
    public class BannerTests
    {
        /// <summary>
        /// The LED colour that a start without config gives.
        /// </summary>
        private static readonly System.Drawing.Color Apricot = System.Drawing.Color.FromArgb(251, 206, 177);
        /// <summary>
        /// The colour that colour-list index 134 ("Rojo") gives, as the config and colour tests
        /// show.
        /// </summary>
        private static readonly System.Drawing.Color Red = System.Drawing.Color.FromArgb(255, 0, 0);

        // The screen's rows, blank ones left out, stand in this order in the message's glyph rows (scrolling round).
        private static void AssertScrolls(Banner banner, System.Drawing.Color lit, string message)
        {
            string[] screen = null;
            // screen is assigned inside the condition, so the rows checked below are the same
            // sample that passed the wait. The wait ends once at least 20 rows hold a lit "1".
            Banner.Until(() => System.Array.FindAll(screen = banner.Screen(lit), row => row.Contains("1")).Length >= 20, 60);
            string shown = string.Join("|", System.Array.FindAll(screen, row => row.Contains("1")));
            string glyphs = string.Join("|", Banner.Glyphs(message).FindAll(row => row.Contains("1")));
            // Doubling the glyph rows lets a wrapped screen match. If the glyph rows are g1..g9
            // and the screen shows g7|g8|g9|g1|g2, that text lies inside the doubled string, where
            // g9 is followed by g1.
            Xunit.Assert.Contains(shown, glyphs + "|" + glyphs);
        }

        // A lit LED's corner: lit in a square, dark round a circle; its centre lit, an unlit LED's centre dim.
        private static void AssertLeds(Banner banner, System.Drawing.Color lit, bool squares)
        {
            // LED bitmaps live on the form's thread, so they are read inside On. Index 63 is the
            // LED the asserts treat as fully lit, and index 0 the unlit one.
            banner.On(delegate
            {
                System.Collections.ArrayList leds = banner.Get<System.Collections.ArrayList>("__main_leds");
                System.Drawing.Bitmap allLit = (System.Drawing.Bitmap) leds[63];
                Xunit.Assert.Equal(lit.ToArgb(), allLit.GetPixel(5, 5).ToArgb());
                Xunit.Assert.Equal(squares, allLit.GetPixel(2, 2).ToArgb() == lit.ToArgb());
                Xunit.Assert.Equal(Banner.Dim(lit).ToArgb(), ((System.Drawing.Bitmap) leds[0]).GetPixel(5, 5).ToArgb());
            });
        }

        /// <summary>
        /// Reaches a form field by its name, with the "__main_" prefix that Banner.Get expects.
        /// </summary>
        private static T Control<T>(Banner banner, string name)
        {
            return banner.Get<T>("__main_" + name);
        }

        [Xunit.Fact]
        public void StartScrollsTheDefaultMessageInRoundApricotLedsAndWritesTheExamplePhrase()
        {
            using (Banner banner = new Banner())
            {
                AssertScrolls(banner, Apricot, "ABCD");
                AssertLeds(banner, Apricot, false);
                banner.On(delegate
                {
                    Xunit.Assert.Equal("LED BANNER", banner.Form.Text);
                    Xunit.Assert.Equal(new System.Drawing.Size(240, 320), banner.Form.ClientSize);
                    Xunit.Assert.Equal(new object[] { "BANNERS.EXAMPLE LED BANNER BY JDOE" }, System.Linq.Enumerable.Cast<object>(Control<System.Windows.Forms.ListBox>(banner, "listafrases").Items));
                });
                // At start, the list's single phrase is also the only line of Frases.txt in
                // Banner.Folder.
                Xunit.Assert.Equal(new[] { "BANNERS.EXAMPLE LED BANNER BY JDOE" }, System.IO.File.ReadAllLines(System.IO.Path.Combine(Banner.Folder, "Frases.txt")));
            }
        }

        [Xunit.Fact]
        public void ConfigGivesSquaresCapitalsEmoticonsAndSpeed()
        {
            using (Banner banner = new Banner("134\n16711680\n3\n1\n1\n0\nab \u2713:-)\n"))
            {
                AssertScrolls(banner, Red, "AB\u008c");
                AssertLeds(banner, Red, true);
                System.Collections.Generic.List<System.Drawing.Rectangle> refreshed = new System.Collections.Generic.List<System.Drawing.Rectangle>();
                System.Windows.Forms.InvalidateEventHandler record = (sender, e) => refreshed.Add(e.InvalidRect);
                // Invalidated is only attached and detached on the form's thread. Sampling lasts
                // one second in between.
                banner.On(() => banner.Form.Invalidated += record);
                System.Threading.Thread.Sleep(1000);
                banner.On(() => banner.Form.Invalidated -= record);
                // Over that second, the form is refreshed in 5-pixel-high strips at Y 305, 310 and
                // 315, besides the whole 240x315 area above them (asserted next).
                Xunit.Assert.Equal(new[] { 305, 310, 315 }, new System.Collections.Generic.SortedSet<int>(refreshed.FindAll(area => area.Height == 5).ConvertAll(area => area.Y)));
                Xunit.Assert.Contains(new System.Drawing.Rectangle(0, 0, 240, 315), refreshed);
            }
        }

        [Xunit.Fact]
        public void TapStopsTheBannerShowsTheOptionsAndSalirEndsTheProgram()
        {
            // No using here: Salir must end the program's thread and dispose the form by itself.
            Banner banner = new Banner();
            AssertScrolls(banner, Apricot, "ABCD");
            banner.Tap();
            string[] stopped = banner.Screen(Apricot);
            System.Threading.Thread.Sleep(500);
            // Two samples 500 ms apart are equal, so the tap has stopped the scrolling.
            Xunit.Assert.Equal(stopped, banner.Screen(Apricot));
            banner.On(delegate
            {
                foreach (string name in new[] { "lmensaje", "mens", "frases", "teclado", "convm", "bok", "bsalir" })
                {
                    Xunit.Assert.True(Control<System.Windows.Forms.Control>(banner, name).Visible, name);
                }
                Xunit.Assert.Equal("OPCIONES", Control<System.Windows.Forms.Label>(banner, "lmensaje").Text);
                Xunit.Assert.Equal(new[] { "Texto", "Color", "Otros" }, System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<System.Windows.Forms.TabPage>(Control<TabControl.TabControl>(banner, "tab").TabPages), page => page.Text));
                System.Drawing.Bitmap shown = new System.Drawing.Bitmap(240, 320);
                banner.Form.DrawToBitmap(shown, new System.Drawing.Rectangle(0, 0, 240, 320));
                // While the options show, the form's drawing at (20,160) is the grey 48,48,48.
                Xunit.Assert.Equal(System.Drawing.Color.FromArgb(48, 48, 48).ToArgb(), shown.GetPixel(20, 160).ToArgb());
                Control<System.Windows.Forms.Button>(banner, "bsalir").PerformClick();
            });
            // Joining for up to 30 s shows that Salir ended the program's thread, not just hid the
            // form.
            Xunit.Assert.True(banner.Thread.Join(30000));
            Xunit.Assert.True(banner.Form.IsDisposed);
        }

        [Xunit.Fact]
        public void OkSavesTheSettingsScrollsThemAndTheNextStartReadsThemBack()
        {
            using (Banner banner = new Banner())
            {
                AssertScrolls(banner, Apricot, "ABCD");
                banner.Tap();
                banner.On(delegate
                {
                    // The newline splits the message into two saved lines. With convm checked, it
                    // scrolls as HIYO.
                    Control<System.Windows.Forms.TextBox>(banner, "mens").Text = "Hi\nYo";
                    Control<System.Windows.Forms.ComboBox>(banner, "cbcolor").SelectedIndex = 134;
                    Control<TrackBar.TrackBar>(banner, "cbvel").Value = 2;
                    Control<System.Windows.Forms.RadioButton>(banner, "mode2").Checked = true;
                    Control<System.Windows.Forms.CheckBox>(banner, "convm").Checked = true;
                    Control<System.Windows.Forms.CheckBox>(banner, "invert").Checked = true;
                });
                // The OK click is queued with Post. AssertScrolls then polls until the red HIYO
                // scrolls.
                banner.Post(delegate { Control<System.Windows.Forms.Button>(banner, "bok").PerformClick(); return null; });
                AssertScrolls(banner, Red, "HIYO");
                AssertLeds(banner, Red, true);
                banner.On(delegate
                {
                    Xunit.Assert.False(Control<TabControl.TabControl>(banner, "tab").Visible);
                    System.Drawing.Bitmap shown = new System.Drawing.Bitmap(240, 320);
                    banner.Form.DrawToBitmap(shown, new System.Drawing.Rectangle(0, 0, 240, 320));
                    // Once OK is pressed, the tabs are hidden, and the drawn form at (2,317)
                    // matches the form's own MyBitmap there.
                    Xunit.Assert.Equal(banner.Form.MyBitmap.GetPixel(2, 317), shown.GetPixel(2, 317));
                });
                // Config.cfg holds six setting lines and then one line per message line, so
                // "Hi\nYo" becomes "Hi" and "Yo".
                Xunit.Assert.Equal(new[] { "134", "16711680", "2", "1", "1", "1", "Hi", "Yo" }, System.IO.File.ReadAllLines(System.IO.Path.Combine(Banner.Folder, "Config.cfg")));
                banner.Tap();
            }
            // The second start is fed the file just saved, to prove the settings round-trip.
            // Nothing scrolls-checks it, so it only waits for the form.
            using (Banner banner = new Banner(System.IO.File.ReadAllText(System.IO.Path.Combine(Banner.Folder, "Config.cfg"))))
            {
                Banner.Until(() => banner.Form != null, 60);
                banner.On(delegate
                {
                    Xunit.Assert.Equal(134, Control<System.Windows.Forms.ComboBox>(banner, "cbcolor").SelectedIndex);
                    // The colour trackbars are restored from index 134 (255,0,0), not read back
                    // from the raw colour line alone, and the speed comes back as 2.
                    Xunit.Assert.Equal(new[] { 255, 0, 0, 2 }, System.Array.ConvertAll(new[] { "colr", "colg", "colb", "cbvel" }, name => Control<TrackBar.TrackBar>(banner, name).Value));
                    Xunit.Assert.True(Control<System.Windows.Forms.CheckBox>(banner, "convm").Checked);
                    Xunit.Assert.True(Control<System.Windows.Forms.RadioButton>(banner, "mode2").Checked);
                    Xunit.Assert.True(Control<System.Windows.Forms.CheckBox>(banner, "invert").Checked);
                    Xunit.Assert.Equal("Hi\nYo", Control<System.Windows.Forms.TextBox>(banner, "mens").Text);
                });
            }
        }

        [Xunit.Fact]
        public void ColourListTrackbarsAndPreviewFollowEachOther()
        {
            using (Banner banner = new Banner())
            {
                banner.Tap();
                banner.On(delegate
                {
                    System.Windows.Forms.ComboBox colours = Control<System.Windows.Forms.ComboBox>(banner, "cbcolor");
                    // Picking an entry in the list moves the three trackbars to that entry's
                    // components and shows the entry's name.
                    colours.SelectedIndex = 134;
                    Xunit.Assert.Equal(new[] { 255, 0, 0 }, System.Array.ConvertAll(new[] { "colr", "colg", "colb" }, name => Control<TrackBar.TrackBar>(banner, name).Value));
                    Xunit.Assert.Equal("Rojo", colours.Text);
                    // Any trackbar change that leaves the list entry switches the text to
                    // "Personalizado". The preview panel takes the mixed colour 255,100,0.
                    Control<TrackBar.TrackBar>(banner, "colg").Value = 100;
                    Xunit.Assert.Equal("Personalizado", colours.Text);
                    Xunit.Assert.Equal(System.Drawing.Color.FromArgb(255, 100, 0).ToArgb(), Control<System.Windows.Forms.Panel>(banner, "panel").BackColor.ToArgb());
                    int left = colours.Left, width = colours.Width, label = Control<System.Windows.Forms.Label>(banner, "lcolor").Width;
                    // Raise calls the protected focus handler by name. On focus, the list moves to
                    // Left 0 and grows by lcolor's width, covering the label. Losing focus puts
                    // both values back.
                    Banner.Raise(colours, "OnGotFocus", System.EventArgs.Empty);
                    Xunit.Assert.Equal(new[] { 0, width + label }, new[] { colours.Left, colours.Width });
                    Banner.Raise(colours, "OnLostFocus", System.EventArgs.Empty);
                    Xunit.Assert.Equal(new[] { left, width }, new[] { colours.Left, colours.Width });
                });
            }
        }

        [Xunit.Fact]
        public void PhrasesListFillsTheMessageAndTecladoAsksForTheKeyboard()
        {
            // The first argument (config) is null, and the second is the phrases text, one phrase
            // per line.
            using (Banner banner = new Banner(null, "Uno\nDos\nTres\n"))
            {
                banner.Tap();
                banner.On(delegate
                {
                    System.Windows.Forms.ListBox phrases = Control<System.Windows.Forms.ListBox>(banner, "listafrases");
                    Control<System.Windows.Forms.Button>(banner, "frases").PerformClick();
                    Xunit.Assert.True(phrases.Visible);
                    Xunit.Assert.Equal(new object[] { "Uno", "Dos", "Tres" }, System.Linq.Enumerable.Cast<object>(phrases.Items));
                    // Choosing phrase index 1 copies "Dos" into the message box and hides the list
                    // again.
                    phrases.SelectedIndex = 1;
                    Xunit.Assert.Equal("Dos", Control<System.Windows.Forms.TextBox>(banner, "mens").Text);
                    Xunit.Assert.False(phrases.Visible);
                    Control<System.Windows.Forms.Button>(banner, "teclado").PerformClick();
                    // The teclado button works only through the hard field, whose SIPEnabled it
                    // sets.
                    Xunit.Assert.True(Control<System.Hardware>(banner, "hard").SIPEnabled);
                });
            }
        }

        [Xunit.Fact]
        public void EmptyPhrasesFileGivesAnEmptyListThatDoesNotShow()
        {
            // Empty phrases text leaves the list with no items, and the frases button then does
            // not show it.
            using (Banner banner = new Banner(null, ""))
            {
                banner.Tap();
                banner.On(delegate
                {
                    System.Windows.Forms.ListBox phrases = Control<System.Windows.Forms.ListBox>(banner, "listafrases");
                    Control<System.Windows.Forms.Button>(banner, "frases").PerformClick();
                    Xunit.Assert.Empty(phrases.Items);
                    Xunit.Assert.False(phrases.Visible);
                });
            }
        }

        [Xunit.Theory]
        [Xunit.InlineData("Data.dat")]
        [Xunit.InlineData("Fuente.clb")]
        public void WithoutADataFileTheProgramClosesAtOnce(string file)
        {
            string path = System.IO.Path.Combine(Banner.Folder, file);
            // The file is renamed with ".away" and restored in finally, so later tests find it
            // even if an assert fails.
            System.IO.File.Move(path, path + ".away");
            try
            {
                Banner banner = new Banner();
                // A missing data file ends the program's thread within 10 s, and no form is ever
                // created.
                Xunit.Assert.True(banner.Thread.Join(10000));
                Xunit.Assert.Null(banner.Form);
            }
            finally
            {
                System.IO.File.Move(path + ".away", path);
            }
        }
    }
}
