/*
 * Keeps the signed-in session's token, user, role and branch details in static members, so every
 * caller shares one copy until it is overwritten.
 */
using System;
using System.Collections.Generic;

namespace DrariVia.model
{
    public static class Token
    {
        public static List<Schedule> schedules { get; set; }

        public static string userName { get; set; }

        public static string accessToken { get; set; }

        public static String userType { get; set; }

        /// <summary>
        /// Unlike the other members, this is a field with an initializer, so it has its value
        /// without any assignment.
        /// </summary>
        public static String appVersion = "1.0.1";

        public static long expiresIn { get; set; }

        public static String tokenType { get; set; }

        public static String city { get; set; }

        public static string role { get; set; }

        public static string givename { get; set; }

        public static string companyName { get; set; }

        public static int BranchId { get; set; }

    }
}
