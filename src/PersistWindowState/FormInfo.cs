/*
 * Pairs a Form with a Size and a Location in three plain settable properties.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Babylon.PersistWindowState
{
    public sealed class FormInfo
    {
        public Size Size { get; set; }
        public Point Location { get; set; }
        public Form Form { get; set; }
    }
}
