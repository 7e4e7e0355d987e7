/*
 * Provides a panel that paints double-buffered, which cuts flicker when it redraws.
 */
using System.Windows.Forms;

namespace MiteRen
{
    public class CustomPanel : Panel
    {
        public CustomPanel() : base()
        {
            this.DoubleBuffered = true;
        }
    }
}
