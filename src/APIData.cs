/*
 * Plain data holders with only get/set properties, nested inside APIData. Rootobject ties them
 * together by holding one Date_Object and one Gate alongside its own status, message, name and
 * time fields.
 */
namespace ValdeZo
{
    class APIData
    {
        public class Rootobject
        {
            public bool status { get; set; }
            public string message { get; set; }
            public string avatar { get; set; }
            public string persian_full_name { get; set; }
            public string english_full_name { get; set; }
            public string username { get; set; }
            public string group { get; set; }
            /// <summary>
            /// date_time keeps the date as a single string, while date_object holds it split into
            /// parts; nothing here keeps the two in agreement.
            /// </summary>
            public string date_time { get; set; }
            public Date_Object date_object { get; set; }
            /// <summary>
            /// unix_time is an int, so any value above 2147483647 cannot be held here.
            /// </summary>
            public int unix_time { get; set; }
            public Gate gate { get; set; }
        }

        public class Date_Object
        {
            public string day { get; set; }
            public string day_full { get; set; }
            public string month { get; set; }
            public string month_full { get; set; }
            public string month_name { get; set; }
            public string year { get; set; }
            public string year_full { get; set; }
        }

        public class Gate
        {
            public string name { get; set; }
            public string name_en { get; set; }
        }

    }
}
