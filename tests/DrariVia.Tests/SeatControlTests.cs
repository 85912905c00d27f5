/*
 * Drives the seat control without user input by raising its WinForms events directly, then checks
 * painting, click selection, double-click reporting, clearing and drag-and-drop. A test-only
 * subclass exposes the protected On* handlers. Each test builds tickets with Seat, hosts the
 * control on a shared form with Show, then acts and asserts. The tests treat cells as 60 by 70
 * pixels, so a point (x, y) lands in column x / 60 and row y / 70. xUnit disposes each test
 * instance, which closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrariVia.model;
using DrariVia.wegit;
using Xunit;

namespace DrariVia.Tests
{
    /// <summary>
    /// Raises the events that WinForms raises on a click, a double-click, a drop and a paint, so
    /// the control's own handlers run.
    /// </summary>
    class HostedSeatControl : SeatControl
    {
        public HostedSeatControl() { }

        public HostedSeatControl(IContainer container) : base(container) { }

        public void ClickAt(MouseButtons button, int x, int y)
        {
            // Makes one click at control-relative coordinates, with a wheel delta of zero.
            OnMouseClick(new MouseEventArgs(button, 1, x, y, 0));
        }

        public void DoubleClickNow()
        {
            OnDoubleClick(EventArgs.Empty);
        }

        public void DropAt(ButtonSeat button, int x, int y)
        {
            // Drag events carry screen coordinates, so the control-relative point is converted.
            // This gives a meaningful result only once the control sits on a shown form.
            Point screen = PointToScreen(new Point(x, y));
            // The real cursor is moved too, so any handling that reads the cursor position instead
            // of the event arguments sees the same point.
            Cursor.Position = screen;
            // The button itself is the drag data, with no key state and Move as both the allowed
            // and the requested effect.
            OnDragDrop(new DragEventArgs(new DataObject(button), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        public Bitmap PaintToBitmap()
        {
            // Painting into an off-screen bitmap the size of the control lets the tests read back
            // exact pixels.
            Bitmap bitmap = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                OnPaint(new PaintEventArgs(g, ClientRectangle));
            }
            return bitmap;
        }
    }

    public class SeatControlTests : IDisposable
    {
        /// <summary>
        /// A manual start at the origin keeps screen coordinates predictable for drops. The size
        /// leaves room for the 300-wide control plus the button panel at x 310.
        /// </summary>
        private readonly Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(400, 300) };

        private HostedSeatControl Show(params Ticket[] seats)
        {
            return Show(new HostedSeatControl(new Container()), seats);
        }

        private HostedSeatControl Show(HostedSeatControl control, params Ticket[] seats)
        {
            control.Size = new Size(300, 280);
            control.SeatList.AddRange(seats);
            // Showing the form and pumping messages creates the handles and finishes layout before
            // any event is raised.
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        private static Ticket Seat(string seatName, int rowIndex, int colIndex, string status)
        {
            // Every seat gets the same passenger, so the tests vary only name, position and
            // status.
            return new Ticket { seatName = seatName, rowIndex = rowIndex, colIndex = colIndex, status = status, passager = "Ko" };
        }

        private static Color Pixel(string imageList, int index)
        {
            ImageList images = new ImageList();
            // Reads the control's embedded image list named by imageList from its resources. Pixel
            // (1, 1) of an image then identifies which image a cell was painted with.
            images.ImageStream = (ImageListStreamer)new ComponentResourceManager(typeof(SeatControl)).GetObject(imageList + ".ImageStream");
            return ((Bitmap)images.Images[index]).GetPixel(1, 1);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PaintDrawsEachSeatInItsCellWithTheImageOfItsStatus(bool inContainer)
        {
            Ticket selected = Seat("B2", 1, 1, "sold");
            selected.Selected = true;
            Ticket[] seats = { Seat("A1", 0, 0, ""), Seat("A2", 0, 1, "Sold"), Seat("A3", 0, 2, "booking"), Seat("A4", 0, 3, "HOLD"), selected, Seat(" ", 1, 0, "") };
            // Expected images are IL1 0 for available, 1 for sold, 2 for booking and 6 for hold. A
            // selected seat gets 5 whatever its status, and a blank-named gap gets IL2 0. Status
            // case is ignored.
            Color[] expected = { Pixel("IL1", 0), Pixel("IL1", 1), Pixel("IL1", 2), Pixel("IL1", 6), Pixel("IL1", 5), Pixel("IL2", 0) };
            HostedSeatControl control = Show(inContainer ? new HostedSeatControl(new Container()) : new HostedSeatControl(), seats);

            using (Bitmap bitmap = control.PaintToBitmap())
            {
                for (int i = 0; i < seats.Length; i++)
                {
                    // Checks pixels near opposite corners of each cell. For B2 at row 1, column 1
                    // they are (61, 71) and (118, 138), so the image must fill the whole cell.
                    int x = seats[i].colIndex * 60, y = seats[i].rowIndex * 70;
                    Assert.Equal(expected[i], bitmap.GetPixel(x + 1, y + 1));
                    Assert.Equal(expected[i], bitmap.GetPixel(x + 58, y + 68));
                }
            }
        }

        [Fact]
        public void LeftClickTogglesAnAvailableSeatAndOnlyMarksASoldOne()
        {
            Ticket free = Seat("A1", 0, 0, ""), sold = Seat("A2", 0, 1, "sold");
            HostedSeatControl control = Show(free, sold);
            List<object> raised = new List<object>();
            control.Selected += (sender, e) => raised.Add(sender);

            // (30, 35) is row 0, column 0, the free seat. A second click there toggles it off
            // again.
            control.ClickAt(MouseButtons.Left, 30, 35);
            Assert.True(free.Selected);
            Assert.Same(free, control.SelectedSeat);
            Assert.Equal(new[] { free }, control.SelectedSeats);

            control.ClickAt(MouseButtons.Left, 30, 35);
            Assert.False(free.Selected);
            Assert.Null(control.SelectedSeat);
            Assert.Empty(control.SelectedSeats);

            // (90, 35) hits the sold seat in column 1. It becomes the current item but is not
            // selected, and Selected was raised only for the two clicks on the free seat.
            control.ClickAt(MouseButtons.Left, 90, 35);
            Assert.Same(sold, control.CurrentItem);
            Assert.False(sold.Selected);
            Assert.Equal(new object[] { free, free }, raised);
        }

        [Fact]
        public void RightClickClickOutsideTheGridAndDontRunHandlerDoNothing()
        {
            Ticket free = Seat("A1", 0, 0, "");
            HostedSeatControl control = Show(free);

            control.ClickAt(MouseButtons.Right, 30, 35);
            // x = -5 lies left of the grid. With DontRunHandler set, even a valid left click is
            // ignored.
            control.ClickAt(MouseButtons.Left, -5, 35);
            control.DontRunHandler = true;
            control.ClickAt(MouseButtons.Left, 30, 35);

            Assert.False(free.Selected);
            Assert.Null(control.CurrentItem);
            Assert.Empty(control.SelectedSeats);
        }

        [Fact]
        public void DoubleClickReportsTheLastSeatHit()
        {
            Ticket sold = Seat("A2", 0, 1, "sold");
            HostedSeatControl control = Show(Seat("A1", 0, 0, ""), sold);
            object reported = null;
            control.DoubleClickItem += (sender, e) => reported = sender;

            // Clicking the sold seat makes it the last hit, and the double-click reports it even
            // though it cannot be selected.
            control.ClickAt(MouseButtons.Left, 90, 35);
            control.DoubleClickNow();

            Assert.Same(sold, reported);
        }

        [Fact]
        public void RefreshEmptrySelectedClearAndNoDataModeDropTheSelection()
        {
            HostedSeatControl control = Show(Seat("A1", 0, 0, ""), Seat("A2", 0, 1, ""));

            control.ClickAt(MouseButtons.Left, 30, 35);
            // Refresh and EmptrySelected only drop the selection and keep the seat list, while
            // Clear and NoDataMode below also empty it.
            control.Refresh();
            Assert.False(control.SeatList[0].Selected);
            Assert.Null(control.SelectedSeat);
            Assert.Empty(control.SelectedSeats);

            control.ClickAt(MouseButtons.Left, 30, 35);
            control.EmptrySelected();
            Assert.False(control.SeatList[0].Selected);
            Assert.Null(control.SelectedSeat);
            Assert.Empty(control.SelectedSeats);
            Assert.Equal(2, control.SeatList.Count);

            control.ClickAt(MouseButtons.Left, 90, 35);
            control.Clear();
            Assert.Null(control.SelectedSeat);
            Assert.Empty(control.SelectedSeats);
            Assert.Empty(control.SeatList);

            control.SeatList.Add(Seat("A3", 0, 2, ""));
            // (150, 35) is column 2, the seat just added.
            control.ClickAt(MouseButtons.Left, 150, 35);
            control.NoDataMode();
            Assert.Null(control.SelectedSeat);
            Assert.Empty(control.SelectedSeats);
            Assert.Empty(control.SeatList);
        }

        [Fact]
        public void StatusRulesIgnoreCaseTreatBlankNamesAsGapsAndPutSelectionFirst()
        {
            SeatControl control = new SeatControl();
            Ticket selectedSold = Seat("A1", 0, 0, "sold");
            selectedSold.Selected = true;

            // Status text is matched without regard to case. A blank status means available, and a
            // blank name or an unknown status gives invalide.
            Assert.Equal(SeatControl.Ticketstatus.sold, SeatControl.CheckTicketStatus(Seat("A1", 0, 0, "SOLD")));
            Assert.Equal(SeatControl.Ticketstatus.booking, SeatControl.CheckTicketStatus(Seat("A1", 0, 0, "Booking")));
            Assert.Equal(SeatControl.Ticketstatus.hold, SeatControl.CheckTicketStatus(Seat("A1", 0, 0, "hold")));
            Assert.Equal(SeatControl.Ticketstatus.avaliable, SeatControl.CheckTicketStatus(Seat("A1", 0, 0, " ")));
            Assert.Equal(SeatControl.Ticketstatus.invalide, SeatControl.CheckTicketStatus(Seat(" ", 0, 0, "sold")));
            Assert.Equal(SeatControl.Ticketstatus.invalide, SeatControl.CheckTicketStatus(Seat("A1", 0, 0, "gone")));

            // The picture index differs from the enum: an unknown status still draws the available
            // image 0, a blank name gives -1, and selection yields 5 ahead of sold.
            Assert.Equal(1, control.GetTicketPicIntex(Seat("A1", 0, 0, "Sold")));
            Assert.Equal(2, control.GetTicketPicIntex(Seat("A1", 0, 0, "BOOKING")));
            Assert.Equal(6, control.GetTicketPicIntex(Seat("A1", 0, 0, "Hold")));
            Assert.Equal(0, control.GetTicketPicIntex(Seat("A1", 0, 0, "")));
            Assert.Equal(0, control.GetTicketPicIntex(Seat("A1", 0, 0, "gone")));
            Assert.Equal(-1, control.GetTicketPicIntex(Seat(" ", 0, 0, "sold")));
            Assert.Equal(5, control.GetTicketPicIntex(selectedSold));

            Assert.False(SeatControl.isSeat(Seat(null, 0, 0, "")));
            Assert.False(SeatControl.isSeat(Seat(" ", 0, 0, "")));
            Assert.True(SeatControl.isSeat(Seat("A1", 0, 0, "")));
        }

        [Fact]
        public void DropSelectsAnAvailableSeatOnceAndMovesTheButtonOnlyThen()
        {
            Ticket free = Seat("A1", 0, 0, "");
            HostedSeatControl control = Show(free, Seat("A2", 0, 1, "sold"));
            ButtonSeat first = new ButtonSeat { Tag = "Mya Mya" }, second = new ButtonSeat { Tag = "Hla Hla" };
            // A separate panel gives the buttons a parent, so a successful drop shows up as the
            // button losing it.
            Panel panel = new Panel { Location = new Point(310, 0) };
            panel.Controls.Add(first);
            panel.Controls.Add(second);
            form.Controls.Add(panel);
            List<object> dropped = new List<object>();
            List<EventArgs> selectedArgs = new List<EventArgs>();
            control.DragDropItem += (sender, e) => dropped.Add(sender);
            control.Selected += (sender, e) => selectedArgs.Add(e);

            // Dropping on the free seat selects it, removes the button from its panel, and reports
            // the button's Tag to DragDropItem. It also raises Selected with null arguments.
            control.DropAt(first, 30, 35);
            Assert.True(free.Selected);
            Assert.Equal(new[] { free }, control.SelectedSeats);
            Assert.Null(first.Parent);
            Assert.Equal(new object[] { "Mya Mya" }, dropped);
            Assert.Equal(new EventArgs[] { null }, selectedArgs);

            // Neither the sold seat nor the already selected one accepts the second button, so it
            // stays in the panel and no further drop is reported.
            control.DropAt(second, 90, 35);
            control.DropAt(second, 30, 35);
            Assert.Same(panel, second.Parent);
            Assert.Equal(new[] { free }, control.SelectedSeats);
            Assert.Single(dropped);
        }
    }
}
