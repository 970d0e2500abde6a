/*
 * Declares an event-tracking contract with one-off events (a single message or key-value
 * messages), begin and end calls that take an event ID and a flag, and a quit hook, plus a struct
 * holding an event's ID, start time and message.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using TK.Core;
using TK.Core.Http;
using Thrift.Protocol;
using UnityEngine;
namespace GALDARA
{
    public interface ITracker
    {
        void OnEvent(string eventID, string message);
        void OnEvent(string eventID, Dictionary<string, string> messages);
        void OnEventBegin(string eventID, string message, string flag);
        void OnEventEnd(string eventID, string flag);
        void OnEventBegin(string eventID, Dictionary<string, string> messages, string flag);
        void OnQuit();
    }
    struct SoloEvent
    {
        public string eventID;
        public DateTime start;
        public string message;
    }
}
