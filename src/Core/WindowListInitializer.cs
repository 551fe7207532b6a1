/*
 * Fills A_WindowList.sourceWindwList once with one entry per windowSign, in the enum's value order.
 */
using System;
using FindWindow;

namespace Core
{
    class WindowListInitializer
    {
        public static void Initialize()
        {
            if (A_WindowList.sourceWindwList.Count > 0) return;
            foreach (windowSign sign in Enum.GetValues(typeof(windowSign)))
            {
                A_WindowList.sourceWindwList.Add(new DataWindowForm { sign = sign });
            }
        }
    }
}
