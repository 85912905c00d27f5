/*
 * Builds a demo window with a two-row seat map and two draggable passenger buttons, and prints
 * every seat-map event to standard output. Seats are tickets placed by row and column index. The
 * map raises Selected, DoubleClickItem and DragDropItem, and the lambdas here log each one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrariVia;
using DrariVia.model;
using DrariVia.wegit;

namespace SeatDemo
{
    /// <summary>
    /// A small bus of two rows with a seat button for each waiting passenger; drag a button onto an
    /// available seat. Each event of the seat map writes one line to standard output.
    /// </summary>
    public class SeatForm : Form
    {
        private IContainer components = new Container();

        public SeatForm()
        {
            Text = "SeatDemo";
            ClientSize = new Size(440, 150);
            // Passing the form's components container ties the control's lifetime to this form's
            // Dispose. AllowDrop must be true or the buttons cannot be dropped onto the map.
            SeatControl seats = new SeatControl(components) { Size = new Size(300, 140), AllowDrop = true };
            seats.SeatList.Add(new Ticket { seatName = "A1", rowIndex = 0, colIndex = 0, status = "" });
            seats.SeatList.Add(new Ticket { seatName = "A2", rowIndex = 0, colIndex = 1, status = "sold", passager = "Aung Kyaw Moe", sex = "male" });
            // A blank seat name marks a gap in the grid, not a seat.
            seats.SeatList.Add(new Ticket { seatName = "", rowIndex = 0, colIndex = 2, status = "" });
            seats.SeatList.Add(new Ticket { seatName = "A3", rowIndex = 0, colIndex = 3, status = "booking", passager = "Su Su", sex = "female", remark = "Mandalay" });
            seats.SeatList.Add(new Ticket { seatName = "B1", rowIndex = 1, colIndex = 0, status = "hold", passager = "Office" });
            seats.SeatList.Add(new Ticket { seatName = "B2", rowIndex = 1, colIndex = 1, status = "" });
            // B3 skips column 2, so the second row has no ticket under the first row's gap.
            seats.SeatList.Add(new Ticket { seatName = "B3", rowIndex = 1, colIndex = 3, status = "" });
            seats.Selected += (sender, e) => Console.WriteLine("Selected " + ((Ticket)sender).seatName + " " + ((Ticket)sender).Selected);
            seats.DoubleClickItem += (sender, e) => Console.WriteLine("DoubleClick " + (sender == null ? "none" : ((Ticket)sender).seatName));
            // The sender is the dropped button's Tag, so this prints a passenger name followed by
            // the seat under the drop.
            seats.DragDropItem += (sender, e) => Console.WriteLine("Dropped " + sender + " on " + seats.CurrentItem.seatName);
            Controls.Add(seats);
            // Tag carries the passenger name that the drop handler reports.
            Controls.Add(new ButtonSeat { Text = "Mya Mya", Tag = "Mya Mya", Location = new Point(320, 20), Size = new Size(100, 30) });
            Controls.Add(new ButtonSeat { Text = "Hla Hla", Tag = "Hla Hla", Location = new Point(320, 70), Size = new Size(100, 30) });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WinForms and its drag-and-drop need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new SeatForm());
        }
    }
}
