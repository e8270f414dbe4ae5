// Stand-in for the Android native popups plug-in: the toast is printed.
using System;

namespace TheNextFlow.UnityPlugins {
	
	public class AndroidNativePopups {
		
		public enum ToastDuration {
			SHORT,
		}
		
		public static void OpenToast(string message, ToastDuration duration) {
			Console.WriteLine("toast: " + message);
		}
	}
}
