/*
 * Carries event data for the Windows Forms side of the program. Each constructor fills only its
 * own group of properties and leaves the rest at their defaults (null or false), so a handler must
 * know which constructor its sender used.
 */
using VellaRio.SQL;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ELVOTRO
{
    public class L_EventArgs : EventArgs
    {
        public L_EventArgs(VELLATRA_SQLITE_NEW lsn)
        {
            this.LSN = lsn;
        }

        public L_EventArgs(Control viewer, bool showClear, Dictionary<string, object> context)
        {
            this.Viewer = viewer;
            this.ShowClear = showClear;
            this.Context = context;
        }

        /// <summary>
        /// Wraps one arbitrary payload; handlers read it back from obj and cast it themselves.
        /// </summary>
        public L_EventArgs(object obj)
        {
            this.obj = obj;
        }

        public L_EventArgs(bool addEdit, Dictionary<string, object> context)
        {
            this.AddEdit = addEdit;
            this.Context = context;
        }

        public VELLATRA_SQLITE_NEW LSN { get; set; }

        public bool AddEdit { get; set; }

        public Dictionary<string, object> Context { get; set; }

        public object obj { get; set; }

        public Control Viewer { get; set; }
        public bool ShowClear { get; set; }
    }
}
