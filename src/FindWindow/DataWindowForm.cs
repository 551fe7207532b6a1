/*
 * One supported app in A_WindowList.sourceWindwList. Its on/off flag is the one WindowSignStore
 * keeps, so the flag the host switches is the one the detectors check.
 */
using WindowSignStorage;

namespace FindWindow
{
    public class DataWindowForm
    {
        public windowSign sign;

        public bool IsEnable
        {
            get { return WindowSignStore.GetSignState(sign); }
            set { WindowSignStore.SetSignState(sign, value); }
        }
    }
}
