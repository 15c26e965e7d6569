using WL.EventList;

namespace Beldazo.Datalogger
{
    /// <summary>
    /// The values of one download
    /// </summary>
    public class DataloggerValues
    {
        private EventList<DataloggerValue> items = new EventList<DataloggerValue>();

        public EventList<DataloggerValue> Items
        {
            get { return items; }
        }
    }
}
