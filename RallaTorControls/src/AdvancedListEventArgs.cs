using System;
using System.Data;

namespace RallaTor.Controls
{
    /// <summary>The row that an advanced list picked, handed to AfterGetRow.</summary>
    public class AdvancedListEventArgs : EventArgs
    {
        public DataRow Row;
    }
}
