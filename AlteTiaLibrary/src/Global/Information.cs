/*
 * Holds one public static DateTime that any code can read or reassign.
 */
using System;

namespace Global
{
    public static class Information
    {
        public static DateTime published = new DateTime(2014, 4, 16);
    }
}
