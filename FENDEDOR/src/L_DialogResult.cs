/*
 * Pairs a Windows Forms DialogResult with an untyped returnMsg object, so both can be handed back
 * together, and each stays settable after construction.
 */
using System.Windows.Forms;

namespace FENDEDOR
{
    public class L_DialogResult
    {
        public L_DialogResult(DialogResult dialogResult, object returnMsg)
        {
            this.dialogResult = dialogResult;
            this.returnMsg = returnMsg;
        }

        public DialogResult dialogResult { get; set; }

        public object returnMsg { get; set; }
    }
}
