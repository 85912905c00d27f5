namespace DrariVia.model
{
    /// <summary>
    /// One seat of a schedule as the seat map draws it: its place in the bus grid, its booking
    /// status and who holds it. A blank seatName marks a gap in the grid, such as an aisle.
    /// </summary>
    public class Ticket
    {
        public string seatName { get; set; }

        public int rowIndex { get; set; }

        public int colIndex { get; set; }

        public string status { get; set; }

        public string passager { get; set; }

        public string sex { get; set; }

        public string remark { get; set; }

        public bool Selected { get; set; }
    }
}
