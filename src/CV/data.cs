/*
 * Process-wide settings as mutable strings; Form1 reads fileName and title, and the tests restore
 * these defaults by rerunning the type initializer.
 */
namespace CV
{
    public static class data
    {
        public static string fileName = "";
        public static string format = "dd/MM/yyyyy";
        public static string theme = "DevExpress Style";
        public static string history = "yes";
        public static string replace = "..";
        public static string title = "Dilekçe";
        public static string logo = "";
        public static string isDeepLearning = "no";
        public static string authentication = "0";
    }
}
