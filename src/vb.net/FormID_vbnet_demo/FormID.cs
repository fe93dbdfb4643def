namespace WindowsApplication1
{

	namespace FormID
	{
		using System.Runtime.InteropServices;

		public class FormID
		{
			public const int FORMID_RESULT_TEMPLATE = 0;
			public const int FORMID_RESULT_SIMILARITY = 1;
			public const int FORMID_RESULT_ORIENTATION = 2;
			public const int FORMID_RESULT_XOFFSET = 3;
			public const int FORMID_RESULT_YOFFSET = 4;
			public const int FORMID_RESULT_XSTRETCH = 5;
			public const int FORMID_RESULT_YSTRETCH = 6;
			public const int FORMID_RESULT_SKEW = 7;
			public const int FORMID_RESULT_BORDER_LEFT = 8;
			public const int FORMID_RESULT_BORDER_TOP = 9;
			public const int FORMID_RESULT_BORDER_RIGHT = 10;
			public const int FORMID_RESULT_BORDER_BOTTOM = 11;
			public const int FORMID_RESULT_XRESPERCENTAGE = 12;
			public const int FORMID_RESULT_YRESPERCENTAGE = 13;

			[DllImport("recofid.dll", CharSet = CharSet.Ansi)]
			public static extern int FORMID_Init(string Name, string Key);
			[DllImport("recofid.dll", CharSet = CharSet.Ansi)]
			public static extern void FORMID_Done(int Session);
			[DllImport("recofid.dll", CharSet = CharSet.Ansi)]
			public static extern int FORMID_Load(int Session, string FileName);
			[DllImport("recofid.dll", CharSet = CharSet.Ansi)]
			public static extern int FORMID_Save(int Session, string FileName);
			[DllImport("recofid.dll", CharSet = CharSet.Ansi)]
			public static extern int FORMID_ProcessImage(int Session, int DIBHandle, bool FindOrientation, bool FindOffset, bool FindStretch);
			[DllImport("recofid.dll", CharSet = CharSet.Ansi)]
			public static extern int FORMID_ProcessFile(int Session, string FileName, int PageNumber, bool FindOrientation, bool FindOffset, bool FindStretch);
			[DllImport("recofid.dll", CharSet = CharSet.Ansi)]
			public static extern int FORMID_GetResult(int Session, int ValueIndex, ref long ValueBuffer);
			[DllImport("recofid.dll", CharSet = CharSet.Ansi)]
			public static extern int FORMID_Count(int Session);
			[DllImport("recofid.dll", CharSet = CharSet.Ansi)]
			public static extern int FORMID_GetTemplateInfo(int Session, int Index, [MarshalAs(UnmanagedType.VBByRefStr)] ref string Description, ref int Tag);
			[DllImport("recofid.dll", CharSet = CharSet.Ansi)]
			public static extern int FORMID_Delete(int Session, int Index);
			[DllImport("recofid.dll", CharSet = CharSet.Ansi)]
			public static extern int FORMID_Clear(int Session);
			[DllImport("recofid.dll", CharSet = CharSet.Ansi)]
			public static extern int FORMID_AddFile(int Session, string FileName, int PageNumber, string Description, int Tag);
			[DllImport("recofid.dll", CharSet = CharSet.Ansi)]
			public static extern int FORMID_AddImage(int Session, int DIBHandle, string Description, int Tag);
		}
	}
}
