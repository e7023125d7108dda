// Stand-in for Basic4ppc's TabControl library (the original can't be had): a WinForms TabControl placed on
// a parent control; AddControl moves a control onto one of its pages.
namespace TabControl
{
    public class TabControl : System.Windows.Forms.TabControl
    {
        public TabControl(object parent, int left, int top, int width, int height)
        {
            SetBounds(left, top, width, height);
            ((System.Windows.Forms.Control) parent).Controls.Add(this);
        }

        public void AddTabPage(string text)
        {
            TabPages.Add(text);
        }

        public void AddControl(object control, int page, int left, int top)
        {
            System.Windows.Forms.Control moved = (System.Windows.Forms.Control) control;
            TabPages[page].Controls.Add(moved);
            moved.Location = new System.Drawing.Point(left, top);
        }
    }
}
