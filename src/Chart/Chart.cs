/*
 * Declares an event-handler delegate type taking a sender and EventArgs.
 */
using System;

namespace Chart
{
    public delegate void DateTimeChangedEventHandler(object sender, EventArgs e);



}
