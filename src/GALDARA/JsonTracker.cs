/*
 * Builds JSON records by hand for tracking events and hands each finished string to the channel
 * passed to the constructor. One-off events are timestamped and sent at once. Paired events are
 * kept in a two-level map, keyed by event ID and then by tag, from begin until end. At end the
 * record gets its end time, is sent, and its tag entry is removed. Every record also carries the
 * OS, client version, nickname, user ID and uuid, read from singletons at send time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace GALDARA
{
	public class JsonTracker : ITracker
	{
		private IChannel channel;
		/// <summary>
		/// Outer key is the event ID and inner key is the tag; holds begun events that have not
		/// ended. Inner maps stay in the outer map after their last tag is removed.
		/// </summary>
		private Dictionary<string, Dictionary<string, DurationEvent>> pairEvents = new Dictionary<string, Dictionary<string, DurationEvent>>();

		public JsonTracker(IChannel channel)
		{
			if (channel == null)
			{
				// Rejecting null here lets every later SendContent and Close call skip a null
				// check.
				throw new NullReferenceException("channel cannot be null");
			}
			this.channel = channel;
		}

		/// <summary>
		/// Returns a member fragment ending in a comma, so it only fits before another member
		/// inside an object.
		/// </summary>
		private static string Now()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("\"tick\":\"").Append(System.DateTime.Now.ToString()).Append("\",");
			return builder.ToString();
		}

		private static string Escape(string s)
		{
			if (s == null)
			{
				return string.Empty;
			}
			StringBuilder sb = new StringBuilder();
			foreach (char c in s)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					default:
						if (c < ' ')
						{
							sb.Append("\\u").Append(((int)c).ToString("x4"));
						}
						else
						{
							sb.Append(c);
						}
						break;
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Content is appended without quotes or escaping, so callers must store it already
		/// serialized. Start and end use DateTime.ToString, so their format follows the current
		/// culture.
		/// </summary>
		private static string ToJson(DurationEvent durationEvent)
		{
			StringBuilder builder = new StringBuilder();
			DateTime now = DateTime.Now;
			builder.Append("{")
				.Append("\"system\":\"").Append(SystemInfo.operatingSystem).Append("\",")
				.Append("\"ClientVersion\":\"").Append(ResourceModule.Instance().GetClientVersion()).Append("\",")
				.Append("\"NickName\":\"").Append(GetNickname()).Append("\",")
				.Append("\"UserID\":\"").Append(GetUserID()).Append("\",")
				.Append("\"uuid\":\"").Append(PlatformLoginModule.Instance().GetUUID()).Append("\",")
				.Append("\"eventID\":\"").Append(durationEvent.eventID).Append("\",")
				.Append("\"start\":\"").Append(durationEvent.start.ToString()).Append("\",")
				.Append("\"end\":\"").Append(durationEvent.end.ToString()).Append("\",")
				.Append("\"content\":").Append(durationEvent.content)
				.Append("}");
			return builder.ToString();
		}

		/// <summary>
		/// Same layout as the duration record but without an end field. The message is inserted
		/// raw, as prepared by OnEvent.
		/// </summary>
		private static string ToJson(SoloEvent soloEvent)
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("{")
				.Append("\"system\":\"").Append(SystemInfo.operatingSystem).Append("\",")
				.Append("\"ClientVersion\":\"").Append(ResourceModule.Instance().GetClientVersion()).Append("\",")
				.Append("\"NickName\":\"").Append(GetNickname()).Append("\",")
				.Append("\"UserID\":\"").Append(GetUserID()).Append("\",")
				.Append("\"uuid\":\"").Append(PlatformLoginModule.Instance().GetUUID()).Append("\",")
				.Append("\"eventID\":\"").Append(soloEvent.eventID).Append("\",")
				.Append("\"start\":\"").Append(soloEvent.start.ToString()).Append("\",")
				.Append("\"content\":").Append(soloEvent.message)
				.Append("}");
			return builder.ToString();
		}

		/// <summary>
		/// Returns empty when there is no MySelfDAO or its nickname is empty; otherwise returns the
		/// nickname escaped.
		/// </summary>
		private static string GetNickname()
		{
			if (DataModule.Instance().MySelfDAO != null)
			{
				if (string.IsNullOrEmpty(DataModule.Instance().MySelfDAO.NickName))
				{
					return string.Empty;
				}
				return Escape(DataModule.Instance().MySelfDAO.NickName);
			}
			return string.Empty;
		}

		/// <summary>
		/// Same checks as GetNickname, but the ID is returned without escaping.
		/// </summary>
		private static string GetUserID()
		{
			if (DataModule.Instance().MySelfDAO != null)
			{
				if (string.IsNullOrEmpty(DataModule.Instance().MySelfDAO.MyUserID))
				{
					return string.Empty;
				}
				return DataModule.Instance().MySelfDAO.MyUserID;
			}
			return string.Empty;
		}

		/// <summary>
		/// Writes a flat object with every value as a string, so {a:1} becomes {"a":"1"}. The
		/// trailing comma is trimmed only when there is at least one pair, so an empty map gives
		/// {}.
		/// </summary>
		private static string ToJson(Dictionary<string, string> map)
		{

			StringBuilder builder = new StringBuilder();
			builder.Append("{");
			foreach (System.Collections.Generic.KeyValuePair<string, string> item in map)
			{
				builder.Append("\"").Append(Escape(item.Key)).Append("\":\"").Append(Escape(item.Value)).Append("\",");
			}
			if (map.Count > 0)
			{
				builder.Remove(builder.Length - 1, 1);
			}
			builder.Append("}");
			return builder.ToString();
		}

		public void OnEvent(string eventID, string message)
		{
            SoloEvent soloEvent = new SoloEvent();
            soloEvent.eventID = eventID;
            soloEvent.start = DateTime.Now;

            StringBuilder builder = new StringBuilder();
            // Wraps the message as a JSON string literal, so He said "hi" is stored as "He said
            // \"hi\"".
            builder.Append("\"").Append(Escape(message)).Append("\"");
			soloEvent.message = builder.ToString();
            channel.SendContent(ToJson(soloEvent));
		}

		public void OnEvent(string eventID, Dictionary<string, string> messages)
		{
			SoloEvent soloEvent = new SoloEvent();
			soloEvent.eventID = eventID;
			soloEvent.start = System.DateTime.Now;
			soloEvent.message = ToJson(messages);
			channel.SendContent(ToJson(soloEvent));
		}

		/// <summary>
		/// A tag can be reused under different event IDs, but reusing it under the same ID before
		/// its end throws ArgumentException. The start time is taken here, at begin.
		/// </summary>
		private void OnBegin(System.String eventID, System.String content, System.String tag)
		{
			Dictionary<string, DurationEvent> map;
			if (pairEvents.TryGetValue(eventID, out map))
			{
				if (map.ContainsKey(tag))
				{
					throw new System.ArgumentException(tag + " already in use");
				}
			}
			else
			{
				map = new Dictionary<string, DurationEvent>();
				pairEvents.Add(eventID, map);
			}
			DurationEvent durationEvent = new DurationEvent();
			durationEvent.eventID = eventID;
			durationEvent.start = System.DateTime.Now;
			durationEvent.content = content;
			map.Add(tag, durationEvent);
		}

		public void OnEventBegin(string eventID, string message, string tag)
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("\"").Append(Escape(message)).Append("\"");
			OnBegin(eventID, builder.ToString(), tag);
		}

		/// <summary>
		/// Throws when the event ID or tag was never begun. The record is sent before the tag is
		/// removed, so if SendContent throws, the event stays open.
		/// </summary>
		public void OnEventEnd(System.String eventID, System.String tag)
		{
			Dictionary<string, DurationEvent> map;
			if (pairEvents.TryGetValue(eventID, out map))
			{
				DurationEvent durationEvent;
				if (map.TryGetValue(tag, out durationEvent))
				{
					durationEvent.end = System.DateTime.Now;
					channel.SendContent(ToJson(durationEvent));
					map.Remove(tag);
				}
				else
				{
					throw new System.ArgumentException("event not pair " + eventID + ":" + tag);
				}
			}
			else
			{
				throw new System.ArgumentException("event not begin but end called : " + eventID);
			}
		}

		public void OnEventBegin(string eventID, Dictionary<string, string> messages, string tag)
		{
			OnBegin(eventID, ToJson(messages), tag);
		}

		/// <summary>
		/// Any events still open are dropped without being sent.
		/// </summary>
		public void OnQuit()
		{
			channel.Close();
		}
	}
}
