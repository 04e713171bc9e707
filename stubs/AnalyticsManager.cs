// Stand-in for the analytics service: sends nothing.
using System;

public class AnalyticsManager {
	public static void Init() { Console.WriteLine("Analytics started"); }
}
