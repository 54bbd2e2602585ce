using System;
using VisualGGPK.Properties;

namespace VisualGGPK.Example {
    // Does a window's part: shows the menu captions and the open-dialog filter,
    // then the message box text that follows a replaced file.
    internal static class Program {
        private static int Main(string[] args) {
            if (args.Length < 2 || !long.TryParse(args[1], out var offset)) {
                Console.Error.WriteLine("usage: VisualGGPK.Example <file name> <offset>");
                return 1;
            }
            Console.WriteLine(Resources.MainWindow_Menu_Export);
            Console.WriteLine(Resources.MainWindow_Menu_Replace);
            Console.WriteLine(Resources.MainWindow_Menu_View);
            Console.WriteLine(Resources.Load_GGPK_Filter);
            Console.WriteLine(Resources.ReplaceItem_Successful_Caption);
            Console.WriteLine(Resources.ReplaceItem_Successful, args[0], offset.ToString("X"));
            return 0;
        }
    }
}
