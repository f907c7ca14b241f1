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

        /// <summary>
        /// Mono makes a shown screen's window again each time ShowInTaskbar changes, and lays its MDI client's
        /// empty window over the other controls: the log-in, which hides itself and comes back that way, came
        /// back grey. Under Mono the value only changes before the window is made.
        /// </summary>
        public new bool ShowInTaskbar
        {
            get { return base.ShowInTaskbar; }
            set { if (!IsHandleCreated || Type.GetType("Mono.Runtime") == null) base.ShowInTaskbar = value; }
        }
    }
}
