/*
 * The supported apps the host lists and switches, by index.
 */
using System.Collections.Generic;
using FindWindow;

namespace Core
{
    class A_WindowList
    {
        public static List<DataWindowForm> sourceWindwList = new List<DataWindowForm>();
    }
}
