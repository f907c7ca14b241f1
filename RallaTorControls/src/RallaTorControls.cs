/*
 * Declares delegate signatures that event handlers must match, mostly with no return value, taking
 * writers, file names, event arguments or bar items.
 */
namespace RallaTor.Controls
{
    using System;
    using System.IO;
    using DevExpress.XtraBars;

    public delegate void OnWriteLogEventHandler(StreamWriter sw, string toWrite);

    public delegate void OnLogEndedEventHandler(string logFileName);

    public delegate void BeforeGetRowEventHandler(object sender, EventArgs e);

    public delegate void AfterGetRowEventHandler(object sender, AdvancedListEventArgs e);

    /// <summary>
    /// Because cancel is passed by ref, a handler's assignment reaches the raiser's own variable,
    /// which the raiser can read after the call.
    /// </summary>
    public delegate void BeforeActionEventHandler(ref bool cancel);

    public delegate void AfterActionEventHandler(BarItem buttonClicked);

    public delegate void BeforeButtonClickEventHandler();

    public delegate void AfterButtonClickEventHandler();

    public delegate void AfterGetDataEventHandler();
}
