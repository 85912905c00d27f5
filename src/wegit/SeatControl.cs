/*
 * A PictureBox-based seat map that draws each Ticket in SeatList as a tile from IL1, placed on a
 * grid by its rowIndex and colIndex, with the seat name, passenger and remark written over it. The
 * tile image depends on the ticket's status string and its Selected flag. A left click on an
 * available seat toggles its selection, keeps SelectedSeats and SelectedSeat in step, redraws that
 * tile and raises Selected. Dropping a ButtonSeat onto an available seat selects the seat and
 * moves the dragged control. SeatList, SelectedSeats, SelectedSeat and CurrentItem are public
 * state that callers share, and any invalidation clears the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DrariVia.model;

namespace DrariVia.wegit
{ 
    public partial class SeatControl : System.Windows.Forms.PictureBox
    {
        #region ==================== Variable ====================

        /// <summary>
        /// CheckTicketStatus produces only booking, sold, hold, avaliable and invalide; isSale is
        /// never returned by this class.
        /// </summary>
        public enum Ticketstatus
        {
            booking,sold,hold,avaliable,isSale , invalide
        }
        /// <summary>
        /// The tiles to draw. Each ticket's rowIndex and colIndex choose its cell, and the paint,
        /// click and drop code walk the whole list, so two tickets in the same cell are both
        /// handled.
        /// </summary>
        public List<Ticket> SeatList = new List<Ticket>();
        /// <summary>
        /// Holds the tickets marked Selected by clicks or drops; clicking a selected seat again
        /// removes it.
        /// </summary>
        public List<Ticket> SelectedSeats = new List<Ticket>();
        private Ticket selectedSeat = null;
        /// <summary>
        /// The last seat selected by a click or drop. It becomes null when a click unselects a
        /// seat, even if other seats remain in SelectedSeats.
        /// </summary>
        public Ticket SelectedSeat { get {
                return selectedSeat;
            } set { selectedSeat = value; } }
        /// <summary>
        /// The last seat ticket (non-blank name, any status) under a click or drop. A click on an
        /// empty cell leaves the previous value, and it starts as null.
        /// </summary>
        public Ticket CurrentItem;
        /// <summary>
        /// When true, mouse clicks are ignored completely; the drop handler does not check it.
        /// </summary>
        public bool DontRunHandler = false;
        /// <summary>
        /// Taken from the first image in IL2 and drawn for tickets whose status is invalide, with
        /// no text over it.
        /// </summary>
        private Image NullImage;

        #endregion ==================== Variable ====================

        #region ==================== New ====================
        public SeatControl()
        {
            // InitializeComponent must run first, because it creates IL2, which is read for
            // NullImage below.
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            Add_Events();
            NullImage = IL2.Images[0];
        }

        public SeatControl(System.ComponentModel.IContainer container)
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            // Registers the control with the container before the designer setup; apart from that
            // it ends in the same state as the parameterless constructor.
            container.Add(this);
            InitializeComponent();
            Add_Events();
            NullImage = IL2.Images[0];
        }


        #region =============================== Draw seat ===============================
        /// <summary>
        /// Paint and MouseClick are wired here and the other handlers in the designer file; calling
        /// this twice would run each handler twice.
        /// </summary>
        private void Add_Events()
        {
            this.Paint += SeatControl_Paint;
            this.MouseClick += SeatControl_MouseClick;
        }

        /// <summary>
        /// Writes the seat name at offset (20, 30) inside the ticket's cell, the passenger at (10,
        /// 10) and the remark at (15, 50). With a 60×70 image, a ticket at row 1, column 2 gets its
        /// name at (140, 100).
        /// </summary>
        private void WriteText(Ticket s, Graphics g)
        {
            SolidBrush drawBrush = new SolidBrush(Color.White);
            PointF drawPoint = new PointF(s.colIndex * IL1.ImageSize.Width + 20, s.rowIndex * IL1.ImageSize.Height + 30);
            Font f = new Font("Zawgyi-One", 14, FontStyle.Bold);
            // Adds a space and the upper-cased first letter of sex, so "female" gives " F". A null
            // or empty sex adds nothing.
            string right = string.IsNullOrEmpty(s.sex) ? "" : " " + s.sex.Substring(0, 1).ToUpper();
            g.DrawString(s.seatName + right, f, drawBrush, drawPoint);
            // Only taken, booked or held seats show a passenger, cut to 9 characters, so a
            // 12-character name shows its first 9.
            if (CheckTicketStatus(s) != Ticketstatus.avaliable)
            {
                string passager = s.passager.Length > 9 ? s.passager.Substring(0, 9) : s.passager;
                Font f1 = new Font("Zawgyi-One", 8, FontStyle.Bold);
                PointF drawPoint1 = new PointF(s.colIndex * IL1.ImageSize.Width + 10, s.rowIndex * IL1.ImageSize.Height + 10);
                g.DrawString(passager, f1, drawBrush, drawPoint1);
                f1.Dispose();
            }
            // Skips remarks that are null, empty or whitespace only; longer ones are cut to 9
            // characters like the passenger.
            if (s.remark != null && !string.IsNullOrEmpty(s.remark.Trim()))
            {
                Font f1 = new Font("Zawgyi-One", 8, FontStyle.Bold);
                string remark = s.remark.Length > 9 ? s.remark.Substring(0, 9) : s.remark;
                PointF drawPoint1 = new PointF(s.colIndex * IL1.ImageSize.Width + 15, s.rowIndex * IL1.ImageSize.Height + 50);
                g.DrawString(remark, f1, drawBrush, drawPoint1);
                f1.Dispose();
            }
            // The fonts and brush are created on each call and released here.
            f.Dispose();
            drawBrush.Dispose();
        }

        /// <summary>
        /// Unmarks the tickets in SelectedSeats and clears SelectedSeat, then swaps in a new list,
        /// so a caller holding the old list still sees its contents. Nothing is redrawn.
        /// </summary>
        public void EmptrySelected()
        {
            selectedSeat = null;
            foreach (Ticket t in SelectedSeats) t.Selected = false;
            SelectedSeats = null;
            SelectedSeats = new List<Ticket>();
        }

        /// <summary>
        /// Draws straight to the screen with CreateGraphics, outside the paint cycle. It fills with
        /// BackColor and then draws every ticket the same way as the Paint handler. Any exception
        /// is swallowed, and the Graphics is released in finally.
        /// </summary>
        public void DrawSeat()
        {
            Graphics g = this.CreateGraphics();
            try
            {
                Brush brush = new SolidBrush(this.BackColor);
                g.FillRectangle(brush, new Rectangle(new Point(0, 0), this.Size));
                brush.Dispose();
                if (SeatList.Count > 0)
                {
                    foreach (Ticket t in SeatList)
                    {
                        if (CheckTicketStatus(t) == Ticketstatus.invalide)
                        {
                            g.DrawImage(NullImage, t.colIndex * IL1.ImageSize.Width, t.rowIndex * IL1.ImageSize.Height);
                        }
                        else
                        {
                            g.DrawImage(IL1.Images[GetTicketPicIntex(t)], t.colIndex * IL1.ImageSize.Width, t.rowIndex * IL1.ImageSize.Height);
                            WriteText(t, g);
                        }
                    }
                }
                GC.Collect();
            }
            catch
            {
            }
            finally
            {
                g.Dispose();
            }
        }

        /// <summary>
        /// Paints the surface white and empties SeatList, SelectedSeats and SelectedSeat;
        /// CurrentItem keeps its value. Exceptions are swallowed.
        /// </summary>
        public void Clear()
        {
            try
            {
                Graphics g = this.CreateGraphics();
                g.Clear(Color.White);
                selectedSeat = null;
                SelectedSeats.Clear();
                SeatList.Clear();
            }
            catch { }
        }

        /// <summary>
        /// Fills the control with crimson to show there is no data, and clears the selection and
        /// the seats; unlike Clear, exceptions are not caught here.
        /// </summary>
        public void NoDataMode()
        {
            Graphics g = this.CreateGraphics();
            g.Clear(Color.Crimson);
            selectedSeat = null;
            SelectedSeats.Clear();
            if (SeatList != null) SeatList.Clear();
        }
        #endregion =============================== Draw seat ===============================


        /// <summary>
        /// base.Refresh invalidates and repaints at once, which through OnInvalidated drops the
        /// selection. DrawSeat then paints the grid again on top, and any failure is swallowed.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                base.Refresh();
                DrawSeat();
            }
            catch { }
        }
        #endregion ==================== New ====================

        #region ==================== Drawing ====================
        /// <summary>
        /// Every invalidation, including Refresh and any repaint request, drops the whole selection
        /// list and the single selected seat, and unmarks the seats that were in the list, so they
        /// are drawn unselected. Selection survives only until the next invalidate.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            if (SelectedSeats != null)
            {
                foreach (Ticket t in SelectedSeats) t.Selected = false;
                SelectedSeats.Clear();
            }
            if (selectedSeat != null)
            {
                selectedSeat = null;
            }
        }

        private void SeatControl_Paint(object sender, PaintEventArgs e)
        {
            // Draws the same tiles as DrawSeat on the paint event's Graphics but without filling
            // the background. An exception stops the loop and leaves the remaining tiles undrawn.
            Graphics g = e.Graphics;
            try
            {
                if (SeatList.Count > 0)
                {
                    foreach (Ticket t in SeatList)
                    {
                        if (CheckTicketStatus(t) == Ticketstatus.invalide)
                        {
                            g.DrawImage(NullImage, t.colIndex * IL1.ImageSize.Width, t.rowIndex * IL1.ImageSize.Height);
                        }
                        else
                        {
                            g.DrawImage(IL1.Images[GetTicketPicIntex(t)], t.colIndex * IL1.ImageSize.Width, t.rowIndex * IL1.ImageSize.Height);
                            WriteText(t, g);
                        }
                    }
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Maps the click to a cell by integer division: with a 60×70 image, a click at (130, 75)
        /// gives row 1, column 2. Clicks beyond 100 image widths or 10 image heights are ignored.
        /// </summary>
        private void SeatControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (DontRunHandler == true)
                return;
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            int x = e.X;
            int y = e.Y;

            int row;
            int col;
            if (y < 0 || x < 0 || x > IL1.ImageSize.Width * 100 || y > IL1.ImageSize.Height * 10)
            {
                row = -1;
                col = -1;
                return;
            }
            row = y / IL1.ImageSize.Height;
            col = x / IL1.ImageSize.Width;

            // Every matching seat updates CurrentItem, but only an available seat has its
            // selection toggled and redrawn.
            if (SeatList.Count > 0)
            {
                foreach (Ticket ticket in SeatList)
                {
                    if (ticket.rowIndex == row && ticket.colIndex == col && isSeat(ticket))
                    {
                        CurrentItem = ticket;
                    }
                    if (ticket.rowIndex == row && ticket.colIndex == col && isSeat(ticket) && CheckTicketStatus(ticket) == Ticketstatus.avaliable)
                    {

                        Graphics g = this.CreateGraphics();
                        if (ticket.Selected)
                        {
                            ticket.Selected = false;

                        }
                        else
                        {
                            ticket.Selected = true;
                        }
                        // SelectedSeat follows the toggle, so unselecting a seat sets it to null.
                        selectedSeat = ticket.Selected ? ticket : null;
                        if (ticket.Selected)
                        {
                            // GetTicketPicIntex returns pic_selected while Selected is true; after
                            // unselecting, it returns the status image, which is the available one
                            // here.
                            g.DrawImage(IL1.Images[GetTicketPicIntex(ticket)], selectedSeat.colIndex * IL1.ImageSize.Width, selectedSeat.rowIndex * IL1.ImageSize.Height);
                            SelectedSeats.Add(ticket);
                        }
                        else
                        {
                            g.DrawImage(IL1.Images[GetTicketPicIntex(ticket)], ticket.colIndex * IL1.ImageSize.Width, ticket.rowIndex * IL1.ImageSize.Height);
                            SelectedSeats.Remove(ticket);
                        }
                        WriteText(ticket, g);
                        g.Dispose();
                        // Raised on both select and unselect, with the ticket as sender and the
                        // mouse arguments.
                        if (Selected != null) Selected(ticket, e);

                    }

                }
            }
        }

        /// <summary>
        /// CurrentItem was set by the first click of the pair, so this passes the seat under the
        /// double click. It is null if no click has hit a seat yet.
        /// </summary>
        private void SeatControl_DoubleClick(object sender, EventArgs e)
        {
            if (DoubleClickItem != null) DoubleClickItem(CurrentItem, e);
        }

        #endregion ==================== Drawing ====================


        /// <summary>
        /// Raised by clicks with MouseEventArgs and by drops with null arguments, so handlers must
        /// accept null.
        /// </summary>
        public event MouseEventHandler Selected = null;
        public event System.EventHandler DoubleClickItem;
        public event DragEventHandler DragDropItem;

        #region =============================== Draggin items ===============================
        /// <summary>
        /// Another name for DrawSeat.
        /// </summary>
        public void Redrow()
        {
            DrawSeat();
        }
        /// <summary>
        /// Finds the cell from the current cursor position instead of e.X/e.Y, with the same cell
        /// mapping and limits as a click. A drop always selects an available seat and never
        /// unselects it.
        /// </summary>
        private void SeatControl_DragDrop(object sender, DragEventArgs e)
        {
            int x, y, row, col;
            System.Drawing.Point p;
            p = System.Windows.Forms.Cursor.Position;
            p = this.PointToClient(p);
            x = p.X;
            y = p.Y;
            if (y < 0 || x < 0 || x > IL1.ImageSize.Width * 100 || y > IL1.ImageSize.Height * 10)
            {
                row = -1;
                col = -1;
                return;
            }

            row = y / IL1.ImageSize.Height;
            col = x / IL1.ImageSize.Width;

            if (SeatList.Count > 0)
            {
                bool DropSucc = false;
                foreach (Ticket ticket in SeatList)
                {
                    if (ticket.rowIndex == row && ticket.colIndex == col && ticket.seatName.Trim() != string.Empty)
                    {
                        CurrentItem = ticket;
                    }
                    // A blank status is the same condition CheckTicketStatus treats as available.
                    if (ticket.rowIndex == row && ticket.colIndex == col && ticket.seatName.Trim() != string.Empty && ticket.status.Trim() == string.Empty)
                    {

                        Graphics g = this.CreateGraphics();
                        // A drop counts as successful only when the seat was not already selected,
                        // so dropping twice on the same seat moves the dragged item and adds the
                        // ticket to SelectedSeats once.
                        DropSucc = !ticket.Selected;
                        ticket.Selected = true;
                        selectedSeat = ticket;
                        g.DrawImage(IL1.Images[pic_selected], selectedSeat.colIndex * IL1.ImageSize.Width, selectedSeat.rowIndex * IL1.ImageSize.Height);
                        if (DropSucc) SelectedSeats.Add(ticket);
                        WriteText(ticket, g);
                        g.Dispose();
                        // The dragged control is moved only when some handler is attached to
                        // Selected.
                        if (Selected != null)
                        {
                            // The dragged item is read under the data format name
                            // "DrariVia.ButtonSeat"; the drag source must register its data under
                            // exactly this name or item is null and nothing is moved.
                            ButtonSeat item = e.Data.GetData("DrariVia.ButtonSeat") as ButtonSeat;
                            if (item != null)
                            {

                                // The item is taken out of its parent's controls and given a
                                // location in this control's client coordinates; it is not added
                                // to any control here, and DragDropItem receives its Tag.
                                if (item.Parent != null & DropSucc == true)
                                {
                                    item.Parent.Controls.Remove(item);
                                    item.Location = this.PointToClient(new System.Drawing.Point(e.X, e.Y));

                                    if (DragDropItem != null)
                                        DragDropItem(item.Tag, e);

                                }
                            }

                            Selected(ticket, null);
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Allows the drop only when the source offers exactly Move. A source that offers Copy and
        /// Move together fails the equality, and the effect is not changed.
        /// </summary>
        private void SeatControl_DragOver(object sender, DragEventArgs e)
        {
            if (e.AllowedEffect == DragDropEffects.Move)
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        #endregion =============================== Draggin items ===============================

        #region =============================== some function ===============================

        /// <summary>
        /// Unlike CheckTicketStatus, this accepts a null seat name and returns false for it.
        /// </summary>
        public static bool isSeat(Ticket t)
        {
            if (t.seatName != null && t.seatName.Trim() != string.Empty)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Checks run in order: a blank seat name comes first, then the lower-cased status is
        /// compared with "sold", "booking" and "hold". A status that is untrimmed or unknown, such
        /// as " sold" or "paid", gives invalide and is drawn with NullImage. seatName and status
        /// must not be null here.
        /// </summary>
        public static Ticketstatus CheckTicketStatus(Ticket t)
        {
            if (t.seatName.Trim() == string.Empty)
            {
                return Ticketstatus.invalide;
            }
            else if (t.status.ToLower() == "sold")
            {
                return Ticketstatus.sold;

            }
            else if (t.status.ToLower() == "booking")
            {
                return Ticketstatus.booking;
            }
            else if (t.status.ToLower() == "hold")
            {
                return Ticketstatus.hold;
            }
            else if (t.status.Trim() == string.Empty)
            {
                return Ticketstatus.avaliable;
            }
            return Ticketstatus.invalide;
        }
        #endregion =============================== some function ===============================


        //===============Image key=============
        int pic_available = 0;
        /// <summary>
        /// These are positions in IL1, matching the key order set in InitializeComponent; pic_hold
        /// uses 6, and positions 3, 4 and 7 are not used by this class.
        /// </summary>
        int pic_sold = 1;
        int pic_hold = 6;
        int pic_booking = 2;
        int pic_selected = 5;

        /// <summary>
        /// Selected is checked first, so a selected ticket shows pic_selected whatever its status.
        /// A blank seat name gives -1, but the drawing code only calls this for tickets that are
        /// not invalide. An unknown status gives pic_available here, while CheckTicketStatus
        /// returns invalide for it, so such tickets are drawn with NullImage.
        /// </summary>
        public int GetTicketPicIntex(Ticket t)
        {

            if (t.Selected)
            {
                return pic_selected;
            }
            if (t.seatName == null || t.seatName.Trim() == string.Empty)
            {
                return -1;
            }
            else if (t.status.ToLower() == "sold")
            {
                return pic_sold;

            }
            else if (t.status.ToLower() == "booking")
            {
                return pic_booking;
            }
            else if (t.status.ToLower() == "hold")
            {
                return pic_hold;
            }
            else if (t.status.Trim() == string.Empty)
            {
                return pic_available;
            }
            return pic_available;
        }

        private void SeatControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }
    }
}
