/*
 * Stand-in for the program's hidden string store, which is not part of this library. It decodes
 * nothing: each key gives a neutral token naming it ("#" + key, so 2324 gives "#2324"), so the
 * window detectors run and can be tried on windows named with those tokens.
 */
namespace StringTable
{
    class StringTable
    {
        public static string Get(int key)
        {
            return "#" + key;
        }
    }
}
