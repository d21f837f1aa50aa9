// Stand-in for the Flurry analytics SDK: events are recorded once a session is started, and a recorded
// event prints one line unless the log level is None.
using UnityEngine;

namespace Analytics
{
	public interface IAnalytics
	{
		void SetLogLevel(LogLevel logLevel);
		void StartSession(string iosApiKey, string androidApiKey);
		EventRecordStatus LogEvent(string eventName);
	}

	public class Flurry : IAnalytics
	{
		internal static Flurry instance = new Flurry();
		LogLevel logLevel = LogLevel.CriticalOnly;
		bool sessionStarted;

		public static Flurry Instance
		{
			get { return instance; }
		}

		public void SetLogLevel(LogLevel logLevel)
		{
			this.logLevel = logLevel;
		}

		public void StartSession(string iosApiKey, string androidApiKey)
		{
			sessionStarted = true;
			Debug.Log("Flurry session started with keys " + iosApiKey + " (iOS), " + androidApiKey + " (Android)");
		}

		public EventRecordStatus LogEvent(string eventName)
		{
			if (!sessionStarted)
				return EventRecordStatus.Failed;
			if (logLevel != LogLevel.None)
				Debug.Log("Flurry event: " + eventName);
			return EventRecordStatus.Recorded;
		}
	}
}
