using System;
using System.Collections.Generic;
using System.Linq;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Play Games events: fetch all, fetch one, or increment. IncrementEvent takes a uint, so steps
    /// cannot be negative, and it has no callback, so the caller gets no result.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary> Fetches all of the events.</summary>
        /// <param name="source">Where to fetch the data from.</param>
        /// <param name="callback">Callback to invoke once the events are loaded. </param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary> Fetch the specified event.</summary>
        /// <param name="source">Where to fetch the data from.</param>
        /// <param name="eventId">The id of the event to load.</param>
        /// <param name="callback">Callback to invoke once the events are loaded. </param>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary> Asynchronously Increment an event by a specified amount. This method is intended to 
        /// be used when the user has performed some action that would also modify the 
        /// event, but the game is operating in offline mode. The events framework will
        /// increment the event when next opened and will submit events to the server
        /// upon synchronization. </summary>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="stepsToIncrement">Amount of steps to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
