/*
 * Defines a nested holder inside Frm_Main for seven values, one integer and six strings. The
 * constructor sets them together, and each can be read or changed afterwards. It checks nothing,
 * so null or empty strings are kept as given.
 */
namespace ELVOTRO {
    using DrareTec;
    using FENDEDOR;
    using LNStartUp;
    using System.Windows.Forms;

    public partial class Frm_Main : Form {
        public class CAttachEdit {
            /// <summary>
            /// Values are stored in argument order with no checks. Six of the parameters are
            /// strings, so a caller that swaps two of them is not caught here.
            /// </summary>
            public CAttachEdit(int iMode, string sName, string sSuffix, string sGuid, string sOldName, string sNote, string sDatetime) {
                this.iMode = iMode;
                this.sName = sName;
                this.sSuffix = sSuffix;
                this.sGuid = sGuid;
                this.sOldName = sOldName;
                this.sNote = sNote;
                this.sDatetime = sDatetime;
            }

            public int iMode {
                get; set;
            }

            public string sName {
                get; set;
            }

            public string sGuid {
                get; set;
            }

            public string sOldName {
                get; set;
            }

            public string sNote {
                get; set;
            }

            public string sSuffix {
                get; set;
            }

            public string sDatetime {
                get; set;
            }
        }
    }
}
