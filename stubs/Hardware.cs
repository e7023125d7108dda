// Device stand-in for Basic4ppc's Hardware library (class System.Hardware): a desktop has no back light to
// switch on and no soft keyboard (SIP), so BackLightOn does nothing and SIPEnabled only keeps its value.
namespace System
{
    public class Hardware
    {
        public bool SIPEnabled;

        public void BackLightOn()
        {
        }
    }
}
