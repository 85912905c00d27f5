using System.Windows.Forms;

namespace DrariVia
{
    /// <summary>
    /// A seat button that is dragged onto a SeatControl. It hands itself to DoDragDrop, so the drop
    /// finds it under the format name "DrariVia.ButtonSeat".
    /// </summary>
    public class ButtonSeat : Button
    {
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                DoDragDrop(this, DragDropEffects.Move);
            }
        }
    }
}
