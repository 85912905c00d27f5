/*
 * Carries one ticket's seat, passenger, payment, schedule, bus, company and branch details as
 * plain get/set properties with no logic of its own. Any code that builds or reads a ticket fills
 * or reads this single object, so nothing here checks or links the values.
 */
using System;

namespace DrariVia.model
{
    public class TicketPrint
    {
        /// <summary>
        /// Properties left unset read as their type default: 0 for ints such as id, orderId and
        /// agentId, false for the bools, and null for strings.
        /// </summary>
        public int id { get; set; }

        public string scheduleId { get; set; }

        public string seatName { get; set; }

        /// <summary>
        /// Seat position is held as separate row and column numbers next to the seatName label;
        /// maxRow and maxCol further down sit in the same object.
        /// </summary>
        public int rowIndex { get; set; }

        public int colIndex { get; set; }

        public string ticketStatus { get; set; }

        public bool isOnsale { get; set; }

        public string phone { get; set; }

        public string payment { get; set; }

        /// <summary>
        /// Money values amount, subTotal, innerPrice and insureAmount are whole ints, so a
        /// fractional amount cannot be stored.
        /// </summary>
        public int amount { get; set; }

        public int subTotal { get; set; }

        public int innerPrice { get; set; }

        public bool isPaid { get; set; }

        public bool isPayOnWay { get; set; }

        /// <summary>
        /// Most dates, such as paidDate, buyDateTime, confirmDate and createDate, are strings,
        /// while holdTime and departureDateTime are DateTime and read as DateTime.MinValue if never
        /// set.
        /// </summary>
        public string paidDate { get; set; }

        public string holdUser { get; set; }

        public DateTime holdTime { get; set; }

        public string buyerType { get; set; }

        public string buyerRef { get; set; }

        public string confirmCode { get; set; }

        public string passanger { get; set; }

        public string passangerIDNo { get; set; }

        public string sex { get; set; }

        public string passangerRef { get; set; }

        public int agentId { get; set; }

        public int closeHours { get; set; }

        public int orderId { get; set; } 

        public DateTime departureDateTime { get; set; }
        
        public string buyDateTime { get; set; }


        public string userName { get; set; }

        public string remark { get; set; }

        //schedule.originalFrom
        public string fromCity { get; set; }

        //schedule.originalTo
        public string toCity { get; set; }

        //BusType.name
        public string busType { get; set; }

        //company.id where bustype.companyid= company.id
        public int companyId { get; set; }

        //Ticketbooking.cancelby
        public string cancelBy { get; set; }

        //Ticketbooking.updateby
        public string updateBy { get; set; }

        //Ticketbooking.confirmby
        public string confirmBy { get; set; }

        //Ticketbooking.confirmDate
        public string confirmDate { get; set; }

        //Ticketbooking.createDate
        public string createDate { get; set; }

        //Ticketbooking.nrc
        public string nrc { get; set; }

        //branchId
        public int branchId { get; set; }

        public int insureAmount { get; set; }

        public string timestamp { get; set; }

        public int maxRow { get; set; }

        public int maxCol { get; set; }

        public string refNo { get; set; }

        //ticketbooking.busname
        public string busName { get; set; }

        //Ticketbooking.busno
        public string busNo { get; set; }

        //ticketbooking.companyName
        public string companyName { get; set; }

        public string companMmName { get; set; }

        public string salePerson { get; set; }

        //branch table
        public string branchName { get; set; }

        public string companyLogoUrl { get; set; }

        public string InvoiceNo { get; set; }

         public int seatCount { get; set; }
    }
}
