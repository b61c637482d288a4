/*
 * Defines a serializable exception for device communication failures; each constructor passes its
 * message and inner exception straight to the base.
 */
using System;

namespace Dorderex.InstrumentLink.DeviceCommunication
{
    [Serializable]
    public class DeviceCommunicationException : Exception
    {
        public DeviceCommunicationException() { }
        public DeviceCommunicationException(string message) : base(message) { }
        public DeviceCommunicationException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Restores an instance from serialized state when the exception is deserialized.
        /// </summary>
        protected DeviceCommunicationException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
