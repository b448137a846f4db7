using System;

namespace selvovel.Resources
{
    /// <summary>
    /// One line of a message list
    /// </summary>
    public class AlarmMessage
    {
        public string Message { get; set; }
        public DateTime Appeared { get; set; }
    }
}
