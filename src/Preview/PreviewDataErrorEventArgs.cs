using System;
using System.Windows.Forms;

namespace Babylon.Preview
{
    /// <summary>
    /// Arguments for events whereby an error has occurred which needs a user decision on whether to continue or not.
    /// An example would be a duplicate key error in resource data during preview
    /// </summary>
    public class PreviewDataErrorEventArgs : EventArgs
    {
        #region Constructor

        public PreviewDataErrorEventArgs(string message)
        {
            Message = message;
            Result = DialogResult.Ignore;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// The message shown if errors dialog is displayed with cancel button
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Whether dialog result: ignore (continue) or abort (stop as early as for loop is broken)
        /// </summary>
        public DialogResult Result { get; set; }

        #endregion Properties
    }
}
