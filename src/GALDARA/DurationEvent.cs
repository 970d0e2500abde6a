using System;

namespace GALDARA
{
    /// <summary>
    /// One timed event between OnEventBegin and OnEventEnd; content is already a JSON value.
    /// </summary>
    class DurationEvent
    {
        public string eventID;
        public DateTime start;
        public DateTime end;
        public string content;
    }
}
