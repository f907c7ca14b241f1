using System;
using System.Windows.Forms;

namespace RallaTor.GUI.FormBases
{
    /// <summary>
    /// The base of the program's screens. CApp.CreateForm creates a screen through it and hands it its
    /// arguments with Init before the screen is first shown; a screen that takes arguments overrides Init.
    /// </summary>
    public class frmBase : Form
    {
        public virtual void Init(object[] pArgs)
        {
        }
    }
}
