/*
 * Maps topic names to entries that hold a kind and a numeric code, and turns a name into a file
 * path under AppEnvironment.AppPaths.EmojiDirectory. Callers can first recover a name from a file
 * name or path with ExtractKey, which relies on GetBaseName for tagged names. With that name they
 * call Find to get the entry, BuildKeyUrl to get a "<name>.lang" path, or BuildCodeUrl to get a
 * "<code>.txt" path. Every method reads the one static dictionary, which its static initializer
 * fills before any method uses it, so no setup call is needed. An unknown name gives null or an
 * empty string rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace App.Lookup
{
	/// <summary>
	/// Every member that does work is static and reads the shared entries dictionary, so instances
	/// of this class carry no state of their own.
	/// </summary>
	internal class CodeTable
	{
		/// <summary>
		/// Plain holder for the two numbers stored against each topic name. It uses get and set
		/// methods instead of properties, and it does no checking, so any int is accepted for
		/// either value.
		/// </summary>
		public class CodeEntry
		{
			/// <summary>
			/// Hides the backing field from debugger variable windows; the values can still be read
			/// through GetKind and GetCode.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int kind;
			/// <summary>
			/// Hidden from the debugger like kind. BuildCodeUrl reads this value through GetCode to
			/// form the numeric file name.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int code;
			public int GetKind()
			{
				return this.kind;
			}
			public void SetKind(int kind)
			{
				this.kind = kind;
			}
			public int GetCode()
			{
				return this.code;
			}
			public void SetCode(int code)
			{
				this.code = code;
			}
		}
		/// <summary>
		/// Builds a CodeEntry in one expression so the dictionary initializer can create each value
		/// inline. It sets kind first and code second, and the order of the arguments must match
		/// that.
		/// </summary>
		private static CodeTable.CodeEntry CreateEntry(int kind, int code)
		{
			CodeTable.CodeEntry entry = new CodeTable.CodeEntry();
			entry.SetKind(kind);
			entry.SetCode(code);
			return entry;
		}
		/// <summary>
		/// Keys use the default case-sensitive string comparer, so "Menu" and "menu" would be
		/// different topics. Because the collection initializer calls Add, a repeated key throws
		/// while the type initializes, and every later use of CodeTable then fails. Names that
		/// differ by one character, such as the "_Auto_Hide" and "_Auto-Hide" pairs, are separate
		/// keys. Every entry shown is created with kind 4, and only the code differs between them.
		/// </summary>
		public static Dictionary<string, CodeTable.CodeEntry> entries = new Dictionary<string, CodeTable.CodeEntry>
		{
			{
				"Process_Notepad",
				CodeTable.CreateEntry(4, 2)
			},
			{
				"Process_String",
				CodeTable.CreateEntry(4, 0)
			},
			{
				"Menu_Start",
				CodeTable.CreateEntry(4, 10)
			},
			{
				"Start_Root",
				CodeTable.CreateEntry(4, 25)
			},
			{
				"Start_StartMenu",
				CodeTable.CreateEntry(4, 4)
			},
			{
				"Windows_Tips",
				CodeTable.CreateEntry(4, 1)
			},
			{
				"Start_Global",
				CodeTable.CreateEntry(4, 5)
			},
			{
				"Start_Programs",
				CodeTable.CreateEntry(4, 6)
			},
			{
				"Menu_AsMyStyle",
				CodeTable.CreateEntry(4, 11)
			},
			{
				"Start_System",
				CodeTable.CreateEntry(4, 12)
			},
			{
				"Start_All",
				CodeTable.CreateEntry(4, 14)
			},
			{
				"Start_Tiles",
				CodeTable.CreateEntry(4, 9)
			},
			{
				"Start_Word",
				CodeTable.CreateEntry(4, 16)
			},
			{
				"Windows10_Start",
				CodeTable.CreateEntry(4, 30)
			},
			{
				"Windows10_All_Apps",
				CodeTable.CreateEntry(4, 31)
			},
			{
				"Start_Run",
				CodeTable.CreateEntry(4, 19)
			},
			{
				"Start_Windows10_Edition",
				CodeTable.CreateEntry(4, 24)
			},
			{
				"Start_Menu",
				CodeTable.CreateEntry(4, 27)
			},
			{
				"Start_Screen_Apps_Suggestions",
				CodeTable.CreateEntry(4, 18)
			},
			{
				"Start_Task_Manager",
				CodeTable.CreateEntry(4, 22)
			},
			{
				"Desktop_Context_Menu",
				CodeTable.CreateEntry(4, 29)
			},
			{
				"Task_Manager",
				CodeTable.CreateEntry(4, 28)
			},
			{
				"Menu_Start_BlackView",
				CodeTable.CreateEntry(4, 267)
			},
			{
				"Task_Manager_Graphics_Card",
				CodeTable.CreateEntry(4, 272)
			},
			{
				"Preview_Desktop",
				CodeTable.CreateEntry(4, 296)
			},
			{
				"Desktop_Menu_More_Desktops",
				CodeTable.CreateEntry(4, 275)
			},
			{
				"Task_Switching",
				CodeTable.CreateEntry(4, 260)
			},
			{
				"Control_Panel",
				CodeTable.CreateEntry(4, 256)
			},
			{
				"11_Related_Settings_Open_Updates_1",
				CodeTable.CreateEntry(4, 254)
			},
			{
				"Start_Formats_IsoRedistributable",
				CodeTable.CreateEntry(4, 262)
			},
			{
				"Start_Formats_IsoRedistributable_Toolbars",
				CodeTable.CreateEntry(4, 263)
			},
			{
				"Start_Set_As_Default",
				CodeTable.CreateEntry(4, 259)
			},
			{
				"Start_Formats_IsoRedistributable_Auto_Hide",
				CodeTable.CreateEntry(4, 253)
			},
			{
				"Start_Formats_IsoRedistributable_Pinned",
				CodeTable.CreateEntry(4, 266)
			},
			{
				"Start_Formats_IsoRedistributable_Aero_Blur",
				CodeTable.CreateEntry(4, 265)
			},
			{
				"Start_Set_As_Default_Auto_Hide",
				CodeTable.CreateEntry(4, 217)
			},
			{
				"Start_Spotlight",
				CodeTable.CreateEntry(4, 212)
			},
			{
				"Start_Formats_IsoRedistributable_Remove",
				CodeTable.CreateEntry(4, 230)
			},
			{
				"Last_Time",
				CodeTable.CreateEntry(4, 454)
			},
			{
				"Start_Formats_IsoRedistributable_Reboot",
				CodeTable.CreateEntry(4, 241)
			},
			{
				"Start_Formats_IsoRedistributable_Unpin",
				CodeTable.CreateEntry(4, 238)
			},
			{
				"Start_Formats_IsoRedistributable_Auto-Hide",
				CodeTable.CreateEntry(4, 240)
			},
			{
				"Start_Formats_IsoRedistributable_Web_Search",
				CodeTable.CreateEntry(4, 404)
			},
			{
				"Start_Formats_IsoRedistributable_Acrylic_Blur",
				CodeTable.CreateEntry(4, 438)
			},
			{
				"Start_Formats_IsoRedistributable_Transparent",
				CodeTable.CreateEntry(4, 439)
			},
			{
				"Start_Formats_IsoRedistributable_Web",
				CodeTable.CreateEntry(4, 449)
			},
			{
				"Start_Formats_IsoRedistributable_Access",
				CodeTable.CreateEntry(4, 433)
			},
			{
				"11_Related_Settings_Open_Properties_2",
				CodeTable.CreateEntry(4, 432)
			},
			{
				"Start_Screen_Apps_Suggestions_2",
				CodeTable.CreateEntry(4, 430)
			},
			{
				"Start_Taskbar_Settings_Required",
				CodeTable.CreateEntry(4, 447)
			},
			{
				"Start_Tiles_Pinned",
				CodeTable.CreateEntry(4, 436)
			},
			{
				"Taskbar_Color_Settings_in_Windows_11",
				CodeTable.CreateEntry(4, 444)
			},
			{
				"Start_Formats_IsoRedistributable_Settings",
				CodeTable.CreateEntry(4, 443)
			},
			{
				"How_Active_Desktop_In_Windows_11_Live_Weather_Page_Set",
				CodeTable.CreateEntry(4, 456)
			},
			{
				"How_Windows_Display_Two_Clocks_On_A_Computer",
				CodeTable.CreateEntry(4, 455)
			},
			{
				"How_Idle_Desktop_Computer_Datetime_Weather_Settings",
				CodeTable.CreateEntry(4, 72)
			},
			{
				"How_Set_Idle_Desktop_3_0_Start_Time_And_Weekday",
				CodeTable.CreateEntry(4, 69)
			},
			{
				"How_Set_Idle_Desktop_3_0_Start_Time_And_Weekday_IsoRedistributable",
				CodeTable.CreateEntry(4, 68)
			},
			{
				"How_To_Start_Computer_Idle_Desktop",
				CodeTable.CreateEntry(4, 71)
			},
			{
				"How_To_Show_Computer_Idle_Desktop_In_Some_Time",
				CodeTable.CreateEntry(4, 59)
			},
			{
				"How_To_Close_Idle_Computer_Desktop",
				CodeTable.CreateEntry(4, 56)
			},
			{
				"11_Related_Settings_Updates",
				CodeTable.CreateEntry(4, 55)
			},
			{
				"How_To_See_Idle_Computer_Desktop",
				CodeTable.CreateEntry(4, 64)
			},
			{
				"How_Idle_Desktop_Switches_Between_Modes",
				CodeTable.CreateEntry(4, 70)
			},
			{
				"How_Use_Idle_Desktop_After_Boot",
				CodeTable.CreateEntry(4, 60)
			},
			{
				"Entry_57",
				CodeTable.CreateEntry(4, 57)
			},
			{
				"How_Close_Idle_Desktop",
				CodeTable.CreateEntry(4, 62)
			},
			{
				"How_Idle_Desktop_Icons_are_Connected_With_Window_Icons",
				CodeTable.CreateEntry(4, 61)
			},
			{
				"BlackView_IsoRedistributable",
				CodeTable.CreateEntry(4, 250)
			},
			{
				"Task_Manager_2",
				CodeTable.CreateEntry(4, 43)
			},
			{
				"Status_Bar",
				CodeTable.CreateEntry(4, 53)
			},
			{
				"Menu_Close",
				CodeTable.CreateEntry(4, 290)
			},
			{
				"Menu_Retract_IsoRedistributable",
				CodeTable.CreateEntry(4, 295)
			},
			{
				"Menu_Open",
				CodeTable.CreateEntry(4, 294)
			},
			{
				"Menu_Pinned_IsoRedistributable",
				CodeTable.CreateEntry(4, 293)
			},
			{
				"Menu_Options",
				CodeTable.CreateEntry(4, 285)
			},
			{
				"Menu_On_The_Left_Side_Menu_IsoRedistributable",
				CodeTable.CreateEntry(4, 289)
			},
			{
				"Menu_Retract_Process_IsoRedistributable",
				CodeTable.CreateEntry(4, 287)
			},
			{
				"Menu_Stretch_Process_IsoRedistributable",
				CodeTable.CreateEntry(4, 284)
			},
			{
				"Menu_IsoRedistributable",
				CodeTable.CreateEntry(4, 283)
			},
			{
				"Windows_10_Version__How_To_Get_Windows_10_Version",
				CodeTable.CreateEntry(4, 350)
			},
			{
				"How_To_Get_Windows_10_Version_Type",
				CodeTable.CreateEntry(4, 394)
			},
			{
				"How_To_Know_Window_Version",
				CodeTable.CreateEntry(4, 379)
			},
			{
				"Wallpaper",
				CodeTable.CreateEntry(4, 328)
			},
			{
				"Windows_11",
				CodeTable.CreateEntry(4, 333)
			},
			{
				"Windows_All_Versions_of_Window_Series_Versions",
				CodeTable.CreateEntry(4, 348)
			},
			{
				"Windows_Series",
				CodeTable.CreateEntry(4, 349)
			},
			{
				"Window_Version",
				CodeTable.CreateEntry(4, 375)
			},
			{
				"Which_Version_And_Type_of_Windows_Is_Yours",
				CodeTable.CreateEntry(4, 374)
			},
			{
				"How_Create_Your_Own_Screen_Saver",
				CodeTable.CreateEntry(4, 412)
			},
			{
				"Windows_Latest_Version_Features_Description",
				CodeTable.CreateEntry(4, 359)
			},
			{
				"How_Many_Versions_Of_Light_Cycling_And_Cycling_Through_An_Idle_Desktop",
				CodeTable.CreateEntry(4, 358)
			},
			{
				"How_To_Temporary_Optimize_Windows",
				CodeTable.CreateEntry(4, 182)
			},
			{
				"How_Every_Version_of_Windows_16_10_16_11_Is_Produced",
				CodeTable.CreateEntry(4, 177)
			},
			{
				"Windows_Year_Version",
				CodeTable.CreateEntry(4, 178)
			},
			{
				"Windows_Linux_macOS_System_Chrome_OS",
				CodeTable.CreateEntry(4, 176)
			},
			{
				"Windows10_Operating_System_Version",
				CodeTable.CreateEntry(4, 175)
			},
			{
				"How_Create_Windows_Wallpaper",
				CodeTable.CreateEntry(4, 381)
			},
			{
				"Windows_Effectively_Close_First_Closing_And_Idle_Desktop",
				CodeTable.CreateEntry(4, 48)
			},
			{
				"Windows_Switching_Between_Two_Modes",
				CodeTable.CreateEntry(4, 49)
			},
			{
				"Menu",
				CodeTable.CreateEntry(4, 50)
			},
			{
				"Menu_Click_Close",
				CodeTable.CreateEntry(4, 45)
			},
			{
				"11_Related_Settings_Set_As_Default_f2",
				CodeTable.CreateEntry(4, 354)
			},
			{
				"Idle_Computer_Desktop_Function_Group",
				CodeTable.CreateEntry(4, 159)
			},
			{
				"Idle_Computer_Fourteen_The_Icon_of_Edge_Opens_On_The_Idle_Desktop",
				CodeTable.CreateEntry(4, 142)
			},
			{
				"Idle_Computer_Desktop_Thirteen_Launch_Edge_Browser_Open",
				CodeTable.CreateEntry(4, 153)
			},
			{
				"Progress_Bar",
				CodeTable.CreateEntry(4, 132)
			},
			{
				"How_Idle_Computer_Desktop_Open_Window_And_Software_Twelve_Between_More_Windows_and_Software",
				CodeTable.CreateEntry(4, 183)
			},
			{
				"How_Idle_Computer_Desktop_Ten_Hide_Idle_Computer_Desktop",
				CodeTable.CreateEntry(4, 128)
			},
			{
				"Registry_Hidden_Mobility_Center",
				CodeTable.CreateEntry(4, 160)
			},
			{
				"Start_Progress_Bar_Hide",
				CodeTable.CreateEntry(4, 156)
			},
			{
				"File_Explorer_Copy_Window_Components",
				CodeTable.CreateEntry(4, 164)
			},
			{
				"How_Idle_Computer_Desktop_Eight_Generate_Idle_Computer_Desktop",
				CodeTable.CreateEntry(4, 163)
			},
			{
				"How_Idle_Computer_Desktop_Six_Open_Another_Idle_Desktop",
				CodeTable.CreateEntry(4, 152)
			},
			{
				"How_Idle_Computer_Desktop_Seven_Second_More_Backgrounds",
				CodeTable.CreateEntry(4, 162)
			},
			{
				"How_Close_Idle_Computer_Second_Desktop_Timing",
				CodeTable.CreateEntry(4, 424)
			},
			{
				"Idle_Computer_Desktop_Three_Append_Window_And_Software",
				CodeTable.CreateEntry(4, 130)
			},
			{
				"Idle_Software_Reset_User_Interface_Default_Location",
				CodeTable.CreateEntry(4, 199)
			},
			{
				"Version_Series",
				CodeTable.CreateEntry(4, 151)
			},
			{
				"How_Idle_Computer_Desktop_Five_Paste_Generation_Window_And_Software_Icon",
				CodeTable.CreateEntry(4, 133)
			},
			{
				"Windows10_Version_Numbering_2",
				CodeTable.CreateEntry(4, 52)
			},
			{
				"Desktop",
				CodeTable.CreateEntry(4, 51)
			},
			{
				"Version_of_Windows10",
				CodeTable.CreateEntry(4, 134)
			},
			{
				"Idle_Computer_Desktop_Software_Open_More_Than_One_Software",
				CodeTable.CreateEntry(4, 135)
			},
			{
				"Windows_Specific_Versions_Include_Windows_OneCore_Windows_Server_and_Internet_of_Things",
				CodeTable.CreateEntry(4, 211)
			},
			{
				"Graphical_user_interface",
				CodeTable.CreateEntry(4, 210)
			},
			{
				"How_The_Background_SetUp_And_Light_Cycling_Idle_Desktop_Mode_Each_Interface_Appears",
				CodeTable.CreateEntry(4, 209)
			},
			{
				"Problem",
				CodeTable.CreateEntry(4, 201)
			},
			{
				"What_Is_The_Total_Number_Of_Windows_Versions",
				CodeTable.CreateEntry(4, 123)
			},
			{
				"Windows_Item",
				CodeTable.CreateEntry(4, 117)
			},
			{
				"How_To_Make_Idle_Desktop_Roll_Back_And_Forth_During_Operation",
				CodeTable.CreateEntry(4, 114)
			},
			{
				"How_Idle_Computer_Desktop_Eleven_Re_Enter_Save_Idle_Computer_Desktop",
				CodeTable.CreateEntry(4, 125)
			},
			{
				"Idle_Computer_Desktop_Take_Ten",
				CodeTable.CreateEntry(4, 126)
			},
			{
				"A_Single_Window_And_Multiple_Windows",
				CodeTable.CreateEntry(4, 119)
			},
			{
				"Window_Group_Icons_And_Mouse_Gesture_Clicks_Are_Found_Differently_On_Two_Pc_Devices",
				CodeTable.CreateEntry(4, 249)
			},
			{
				"Turn_Off_The_Interface_Of_The_Idle_Software_Must_First_Close_And_No_Response",
				CodeTable.CreateEntry(4, 245)
			},
			{
				"Window_Icons_Are_Very_Similar_To_Idle_Computers",
				CodeTable.CreateEntry(4, 206)
			},
			{
				"How_To_Hide_Idle_Desktop_Icons",
				CodeTable.CreateEntry(4, 155)
			},
			{
				"How_Idle_Desktop_Does_Not_Reset_After_Restart",
				CodeTable.CreateEntry(4, 107)
			},
			{
				"Each_Window_Icon_Has_Its_Corresponding_Computer_Backup_Window_Group_Icon",
				CodeTable.CreateEntry(4, 106)
			},
			{
				"How_Bright_Idle_Computer_Desktop_3_0_Version_Interface_Switching_To_Specified_Version",
				CodeTable.CreateEntry(4, 86)
			},
			{
				"Start_Process",
				CodeTable.CreateEntry(4, 180)
			},
			{
				"Three_Seasons_Windows",
				CodeTable.CreateEntry(4, 54)
			},
			{
				"Version_Of_Windows_10_Sub_X64_Number",
				CodeTable.CreateEntry(4, 80)
			},
			{
				"Windows_10_Famous_Backgrounds",
				CodeTable.CreateEntry(4, 92)
			},
			{
				"Idle_Computer_Desktop_Software_Must_Have_Windows_Foreground_And_Last_Responder_Window",
				CodeTable.CreateEntry(4, 93)
			},
			{
				"Idle_Computer_Desktop_Effective_Shortcut_List",
				CodeTable.CreateEntry(4, 90)
			},
			{
				"Idle_Computer_Desktop_Open_Window_Software_List_Or_Refresh_Last_List",
				CodeTable.CreateEntry(4, 88)
			},
			{
				"Idle_Computer_Desktop_Software_Must_Be_Located_On_The_Desktop_Of_The_Display",
				CodeTable.CreateEntry(4, 87)
			},
			{
				"Method_For_Encrypting_Print_Files_In_Different_Types_With_Password",
				CodeTable.CreateEntry(4, 108)
			},
			{
				"Window_Show_In_Reverse",
				CodeTable.CreateEntry(4, 35)
			},
			{
				"How_Idle_Computer_Desktop_Determines_Another_Idle_Desktop_Is_Duplicate",
				CodeTable.CreateEntry(4, 38)
			},
			{
				"Idle_Computer_Desktop_Desktop_Id_Disappears",
				CodeTable.CreateEntry(4, 34)
			},
			{
				"How_To_Relocate_All_Controls_Of_Idle_Computer_Desktop",
				CodeTable.CreateEntry(4, 39)
			},
			{
				"How_To_Reset_Default_Edit_Idle_Computer_Desktop",
				CodeTable.CreateEntry(4, 40)
			},
			{
				"How_Idle_Computer_Desktop_Handles_System_Icons_And_Office_Icons_How_To_Edit_Idle_Computer_Desktop_Icons",
				CodeTable.CreateEntry(4, 41)
			},
			{
				"Change_Settings_Of_Idle_Computer_Desktop",
				CodeTable.CreateEntry(4, 37)
			},
			{
				"A_Few_Questions_Between_Gravity_And_Idle_Computer_Desktop_02",
				CodeTable.CreateEntry(4, 110)
			},
			{
				"How_Idle_Computer_Desktop_Supports_Window_Transparency",
				CodeTable.CreateEntry(4, 42)
			},
			{
				"Windows_One_Core_Version",
				CodeTable.CreateEntry(4, 105)
			},
			{
				"How_To_Increase_Window_Transparency",
				CodeTable.CreateEntry(4, 33)
			},
			{
				"Entry_120",
				CodeTable.CreateEntry(4, 120)
			},
			{
				"Windows_10_Lock_Screen_Idle_Computer_Desktop",
				CodeTable.CreateEntry(4, 102)
			}
		};
		/// <summary>
		/// Returns the stored entry, or null when the name is not a key. A null name is not turned
		/// into null: the dictionary's ContainsKey throws ArgumentNullException for a null key. The
		/// entry returned is the shared instance, so calling SetKind or SetCode on it changes the
		/// table for every caller.
		/// </summary>
		public static CodeTable.CodeEntry Find(string name)
		{
			CodeTable.CodeEntry result;
			if (CodeTable.entries.ContainsKey(name))
			{
				result = CodeTable.entries[name];
			}
			else
			{
				result = null;
			}
			return result;
		}
		/// <summary>
		/// Membership is the only thing checked here; the entry's code is never read. EmojiDirectory
		/// is joined to the name as a plain string with no separator added. For "Start_Menu" the
		/// result is EmojiDirectory + "Start_Menu.lang", and an unknown name returns "" instead.
		/// </summary>
		public static string BuildKeyUrl(string name)
		{
			string result;
			if (CodeTable.entries.ContainsKey(name))
			{
				result = AppEnvironment.AppPaths.EmojiDirectory + name + ".lang";
			}
			else
			{
				result = "";
			}
			return result;
		}
		/// <summary>
		/// Swaps the name for its numeric code when forming the file name. For example, "Menu" maps
		/// to code 50 and gives EmojiDirectory + "50.txt", while "Start_Run" gives EmojiDirectory +
		/// "19.txt". As in BuildKeyUrl, no separator is inserted, and an unknown name returns "".
		/// </summary>
		public static string BuildCodeUrl(string name)
		{
			string result;
			if (CodeTable.entries.ContainsKey(name))
			{
				result = AppEnvironment.AppPaths.EmojiDirectory + CodeTable.entries[name].GetCode().ToString() + ".txt";
			}
			else
			{
				result = "";
			}
			return result;
		}
		/// <summary>
		/// Turns a file name or path into a topic name, and returns it only if that name is a key;
		/// otherwise it returns "". The input must not be null, because Contains is called on it
		/// before any try block.
		/// </summary>
		public static string ExtractKey(string path)
		{
			string text = "";
			// Inputs holding either tag are reduced to the text after their last underscore.
			// Because that text contains no underscore itself, this branch can only match keys
			// without one, such as "Menu", "Desktop" or "Wallpaper".
			if (path.Contains("_Xxx") || path.Contains("_Yyy"))
			{
				try
				{
					// With dropExtension true the extension is dropped before trimming. For example,
					// "Help_Xxx_Menu.lang" becomes "Help_Xxx_Menu", then "Menu", which is a key.
					// Any exception from the path methods, such as one caused by invalid path
					// characters, is caught below and turned into "".
					text = CodeTable.GetBaseName(path, true);
				}
				catch
				{
					return "";
				}
			}
			else
			{
				// Untagged names ending in ".lang" lose their folder part, then everything from the
				// first dot of the file name onward, so "C:\a.b\Start_Menu.lang" gives "Start_Menu".
				if (path.Contains(".lang"))
				{
					text = path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1).Split(new char[]
					{
						'.'
					})[0];
				}
				else
				{
					// Any other input is treated as a topic name already and is checked against
					// the table as it stands.
					text = path;
				}
			}
			string result;
			// This final membership test means ExtractKey never returns a name that BuildKeyUrl or
			// BuildCodeUrl would reject.
			if (CodeTable.entries.ContainsKey(text))
			{
				result = text;
			}
			else
			{
				result = "";
			}
			return result;
		}
		/// <summary>
		/// Reduces a path to the text after its last underscore and then after its last dot. The
		/// result depends on dropExtension. For "Help_Menu.lang" with dropExtension true, the
		/// extension is dropped first, giving "Help_Menu" and then "Menu". With dropExtension false
		/// the extension is kept: "Menu.lang" then "lang".
		/// </summary>
		public static string GetBaseName(string path, bool dropExtension = false)
		{
			string text = "";
			if (dropExtension)
			{
				text = Path.GetFileNameWithoutExtension(path);
			}
			else
			{
				// GetFileName keeps the extension, which is why the second trim below returns the
				// extension text when dropExtension is false.
				text = Path.GetFileName(path);
			}
			// A null name, or a name of zero or one characters, skips both trims and is returned
			// unchanged.
			if (text != null && text.Length > 1)
			{
				// When no underscore is present, LastIndexOf returns -1, so the substring starts
				// at 0 and the whole text is kept. The same holds for the dot on the next line.
				text = text.Substring(text.LastIndexOf("_") + 1);
				// Runs after the underscore trim, so only a dot that follows the last underscore
				// has any effect here. For example, "A.B_C" is first cut to "C" and stays "C".
				text = text.Substring(text.LastIndexOf(".") + 1);
			}
			return text;
		}
	}
}
