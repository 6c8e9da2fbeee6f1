/*
 * Draws a 3-pixel highlight frame over a day button while the calendar drags it.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace vhCalendar
{
    /// <summary>
    /// Frames the day that is being dragged
    /// </summary>
    public class DragAdorner : Adorner
    {
        /********************************************************************/
        public DragAdorner(UIElement day)
            : base(day)
        {
            // Not hit-testable, so the frame doesn't take mouse or drop events from the day
            // beneath.
            this.IsHitTestVisible = false;
        }

        /********************************************************************/
        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(null, new Pen(SystemColors.HighlightBrush, 3), new Rect(this.AdornedElement.RenderSize));
        }
    }//eoc
}
