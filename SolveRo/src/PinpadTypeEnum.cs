/*
 * Pinpad choices; zero means none, VX810 is one, UIC is two.
 */
using SolveRo;

namespace SolveRo
{
    public enum PinpadTypeEnum
    {
        Pinpad_None = 0,
        Pinpad_VX810 = 1,
        Pinpad_UIC = 2
    }
}
