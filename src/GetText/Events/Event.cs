/*
 * A multicast event that can be held in a property: Event + handler gives a new Event that also
 * calls that handler, so callers write "L.LocaleChanged += handler".
 */
using System;

namespace GetText.Events
{
    public class Event
    {
        private readonly EventHandler _handlers;

        public Event() { }

        private Event(EventHandler handlers)
        {
            _handlers = handlers;
        }

        public static Event operator +(Event e, EventHandler handler)
        {
            return new Event((e == null ? null : e._handlers) + handler);
        }

        public void Raise(object sender, EventArgs args)
        {
            EventHandler handlers = _handlers;
            if (handlers != null)
                handlers(sender, args);
        }
    }
}
