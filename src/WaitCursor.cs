using System;
using System.Windows.Forms;

namespace FieldCalc01 {

    /// <summary>
    /// Shows the wait cursor while it lives; Dispose puts the previous cursor back.
    /// </summary>
    public class WaitCursor : IDisposable {

        private readonly Cursor previous;

        public WaitCursor() {
            previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose() {
            Cursor.Current = previous;
        }
    }
}
