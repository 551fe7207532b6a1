/*
 * Static helpers read and toggle entries of the shared A_WindowList.sourceWindwList, forward JSON
 * to a window handle, and query follow positions.
 */
using System.Collections.Generic;
using App.FollowWindow;
using WindowMessaging;
using Core;
namespace FindWindow
{
	public class FindWindow
	{
		public static List<DataWindowForm> getWindowListAll()
		{
			return A_WindowList.sourceWindwList;
		}

		public static void setWindowIsEnable(int sign, bool IsEnable)
		{
			// sign is used as a list index, so it must lie within the list's bounds.
			A_WindowList.sourceWindwList[sign].IsEnable = IsEnable;
		}

		public static bool getWindowIsEnable(int sign)
		{
			return A_WindowList.sourceWindwList[sign].IsEnable;
		}

		public static void sendJsonData(int Handle, string jsonValue, sendType sendType, bool sendRestore, FileType fileType = FileType.JSON)
		{
			// Handles of zero or below are dropped without sending anything.
			if (Handle > 0)
			{
				WindowDispatcher.SendToWindow(Handle, jsonValue, sendType, sendRestore, fileType);
			}
		}

		public static DataFollowWindowResult getFollowWindow(int Handle)
		{
			return WindowFinder.FindFollowWindow(Handle, true);
		}

		public FindWindow()
		{
			// Only construction runs this; the static members never call it.
			WindowListInitializer.Initialize();
		}
	}
}
