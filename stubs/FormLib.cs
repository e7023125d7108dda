// Stand-in for Basic4ppc's FormLib library (the original can't be had): label text alignment, and the
// Pocket PC's full screen mode, which b4p asks for on a Pocket PC only.
namespace FormLib
{
    public class FormLib
    {
        private System.Windows.Forms.Form form;
        public int alRight = (int) System.Drawing.ContentAlignment.TopRight;
        public int alCenter = (int) System.Drawing.ContentAlignment.TopCenter;

        public FormLib(System.Windows.Forms.Form form, object program)
        {
            this.form = form;
        }

        public void TextAlignment(object control, int alignment)
        {
            ((System.Windows.Forms.Label) control).TextAlign = (System.Drawing.ContentAlignment) alignment;
        }

        // The form fills the screen, without its title bar; the Pocket PC's menu bar has no desktop counterpart.
        public void FullScreen(bool fullScreen, bool menuBar)
        {
            form.FormBorderStyle = fullScreen ? System.Windows.Forms.FormBorderStyle.None : System.Windows.Forms.FormBorderStyle.Sizable;
            form.WindowState = fullScreen ? System.Windows.Forms.FormWindowState.Maximized : System.Windows.Forms.FormWindowState.Normal;
        }
    }
}
